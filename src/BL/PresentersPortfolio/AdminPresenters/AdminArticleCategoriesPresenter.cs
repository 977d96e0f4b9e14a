namespace Portfolio.Presenters.Admin
{
    using System;
    using Portfolio.BL.ArticleCategories;
    using Portfolio.BL.Dictionary;
    using Portfolio.IViews.Admin;
    using Portfolio.IViews.Common;
    using Portfolio.Presenters.Interfaces;

    /// <summary>
    /// Class AdminArticleCategoriesPresenter.
    /// </summary>
    public class AdminArticleCategoriesPresenter : IDefaultPresenter
    {
        IAdminArticleCategoriesView _view;

        ArticleCategoriesBL _articleCategoriesBL;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdminArticleCategoriesPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public AdminArticleCategoriesPresenter(IAdminArticleCategoriesView view)
        {
            _view = view;
            _articleCategoriesBL = new ArticleCategoriesBL();
            this.Initialize();
        }

        /// <summary>
        /// Obsługa zdarzeń po wygenerowaniu formatki - wszystkie zdarzenia podpięte pod metody tej klasy powinny się nazywać "_viewZdarzeniePochodzeZeViewInterface"
        /// </summary>
        public void Initialize()
        {
            _view.LoadArticleCategoriesSortBySearch += new EventHandler<EventArgs>(_viewLoadArticleCategoriesSortBySearch);
            _view.DeleteArticleCategory += new EventHandler<EventArgs>(_viewDeleteArticleCategory);
            _view.LoadFieldsSearch += new EventHandler<EventArgs>(_viewLoadFieldsSearch);
            _view.SetMaxSeqArticleCategory += new EventHandler<EventArgs>(_viewSetMaxSeqArticleCategory);
            _view.SetUpSeq += new EventHandler<EventArgs>(_viewSetUpSeq);
            _view.SetDownSeq += new EventHandler<EventArgs>(_viewSetDownSeq);
        }

        /// <summary>
        /// Handles the LoadArticleCategoriesSortBySearch event of the loadArticleCategoriesSortBySearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadArticleCategoriesSortBySearch(object sender, EventArgs e)
        {
            _view.ArticleCategoriesDataBind = _articleCategoriesBL.ReturnListGridArticleCategoriesBySearch(_view.SearchTitle, _view.SearchArticleCategories, _view.SearchStatus, _view.SearchActive, _view.SortExpression, _view.SortDirection);
            _view.PublishException = _articleCategoriesBL.InformationException;
        }


        void _viewSetMaxSeqArticleCategory(object sender, EventArgs e)
        {
            _view.MaxSeqArticleCategory = _articleCategoriesBL.ReturnMaxSeqArticleCategoryById(_view.ArticleCategory.ArticleCategoryID);
            _view.PublishException = _articleCategoriesBL.InformationException;
        }
        /// <summary>
        /// Handles the LoadFieldsSearch event of the viewLoadFieldsSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadFieldsSearch(object sender, EventArgs e)
        {
            ArticleCategoriesDDLBL _articleCategoriesDDLBL = new ArticleCategoriesDDLBL();

            _view.ArticleCategoriesDataSource = new DataSourceContainer("Name", "ArticleCategoryID", _articleCategoriesDDLBL.ReturnArticleCategoriesDDLSearch());
            _view.StatusDataSource = new DataSourceContainer("Value", "Key", CommonDictionary.Instance.GetStatusDictionary());
            _view.ActiveDataSource = new DataSourceContainer("Value", "Key", CommonDictionary.Instance.GetActiveDictionary());
            _view.PageSizeDataSource = new DataSourceContainer("Value", "Key", CommonDictionary.Instance.GetPageSizeDictionary(), 1);
            _view.PublishException = _articleCategoriesBL.InformationException;
        }

        /// <summary>
        /// Handles the DeleteArticleCategory event of the viewDeleteArticleCategory control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewDeleteArticleCategory(object sender, EventArgs e)
        {
            ArticleCategoryOperBL _articleCategoryOperBL = new ArticleCategoryOperBL(_view.ArticleCategory.ArticleCategoryID);
            _articleCategoryOperBL.DeleteArticleCategory();
            _view.PublishInformationSuccess = _articleCategoryOperBL.InformationSuccess;
            _view.PublishInformationNotice = _articleCategoryOperBL.InformationNotice;
            _view.PublishException = _articleCategoryOperBL.InformationException;


        }



        void _viewSetUpSeq(object sender, EventArgs e)
        {
            _articleCategoriesBL.UpSeqArticleCategory(_view.ArticleCategory.ArticleCategoryID);
            _view.PublishInformationSuccess = _articleCategoriesBL.InformationSuccess;
            _view.PublishException = _articleCategoriesBL.InformationException;
        }
        void _viewSetDownSeq(object sender, EventArgs e)
        {
            _articleCategoriesBL.DownSeqArticleCategory(_view.ArticleCategory.ArticleCategoryID);
            _view.PublishInformationSuccess = _articleCategoriesBL.InformationSuccess;
            _view.PublishException = _articleCategoriesBL.InformationException;
        }
    }
}
