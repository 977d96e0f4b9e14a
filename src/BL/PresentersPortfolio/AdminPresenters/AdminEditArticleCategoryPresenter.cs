namespace Portfolio.Presenters.Admin
{
    using System;
    using Portfolio.BL.ArticleCategories;
    using Portfolio.BL.Dictionary;
    using Portfolio.IViews.Admin;
    using Portfolio.IViews.Common;
    using Portfolio.Presenters.Interfaces;
    using Portfolio.Entities;

    /// <summary>
    /// Class AdminEditArticleCategoryPresenter.
    /// </summary>
    public class AdminEditArticleCategoryPresenter : IDefaultPresenter
    {
        IAdminEditArticleCategoryView _view;

        ArticleCategoryOperBL _articleCategoryOperBL;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdminEditArticleCategoryPresenter" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public AdminEditArticleCategoryPresenter(IAdminEditArticleCategoryView view)
        {
            _view = view;
            _articleCategoryOperBL = new ArticleCategoryOperBL(_view.IdArticleCategory);
            this.Initialize();
        }

        /// <summary>
        /// Obsługa zdarzeń po wygenerowaniu formatki - wszystkie zdarzenia podpięte pod metody tej klasy powinny się nazywać "_viewZdarzeniePochodzeZeViewInterface"
        /// </summary>
        public void Initialize()
        {
            _view.LoadArticleCategory += new EventHandler<EventArgs>(_viewLoadArticleCategory);
            _view.LoadFieldsDropDownList += new EventHandler<EventArgs>(_viewLoadFieldsDropDownList);
            _view.UpdateArticleCategory += new EventHandler<EventArgs>(_viewUpdateArticleCategory);
            _view.InsertArticleCategory += new EventHandler<EventArgs>(_viewInsertArticleCategory);
        }
        /// <summary>
        /// Handles the LoadArticleCategory event of the viewLoadArticleCategory control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadArticleCategory(object sender, EventArgs e)
        {
            ArticleCategoriesBL _articleCategoriesBL = new ArticleCategoriesBL();

            _view.ArticleCategoryDataBind = _articleCategoryOperBL.ArticleCategory;
            if (_articleCategoryOperBL.ArticleCategory != null)
            {
                _view.DDLArticleCategoriesEnabled = _articleCategoriesBL.ReturnDDLArticleCategoryEnabled(_articleCategoryOperBL.ArticleCategory.ArticleCategoryID);
            }
            _view.PublishException = _articleCategoryOperBL.InformationException;
        }
        /// <summary>
        /// Handles the LoadFieldsDropDownList event of the viewLoadArticleCategories control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadFieldsDropDownList(object sender, EventArgs e)
        {
            ArticleCategoriesDDLBL _articleCategoriesDDLBL = new ArticleCategoriesDDLBL();

            if (_articleCategoryOperBL.ArticleCategory == null)
            {
                _view.ArticleCategoriesDataSource = new DataSourceContainer("Name", "ArticleCategoryID", _articleCategoriesDDLBL.ReturnArticleCategoriesDDLForm());
                _view.StatusDataSource = new DataSourceContainer("Value", "Key", CommonDictionary.Instance.GetStatusDictionary());



            }
            else
            {
                _view.ArticleCategoriesDataSource = new DataSourceContainer("Name", "ArticleCategoryID", _articleCategoriesDDLBL.ReturnArticleCategoriesDDLFormByNotArticleCategoryID(_articleCategoryOperBL.ArticleCategory.ArticleCategoryID), _articleCategoryOperBL.ArticleCategory.ArticleCategoryIDID);
                _view.StatusDataSource = new DataSourceContainer("Value", "Key", CommonDictionary.Instance.GetStatusDictionary(), _articleCategoryOperBL.ArticleCategory.Status);
            }

            _view.PublishException = _articleCategoryOperBL.InformationException;
        }

        /// <summary>
        /// Zmiana wybranej kategori na stronie edytowania kategori
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewUpdateArticleCategory(object sender, EventArgs e)
        {
            _view.IdArticleCategory = _articleCategoryOperBL.UpdateArticleCategory(_view.ArticleCategoriesData);
            _view.PublishInformationSuccess = _articleCategoryOperBL.InformationSuccess;
            _view.PublishException = _articleCategoryOperBL.InformationException;
        }

        /// <summary>
        /// Wprowadzenie nowej kategori na stronie edytowania kategori
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewInsertArticleCategory(object sender, EventArgs e)
        {
            _view.IdArticleCategory = _articleCategoryOperBL.InsertArticleCategory(_view.ArticleCategoriesData);
            _view.PublishInformationSuccess = _articleCategoryOperBL.InformationSuccess;
            _view.PublishException = _articleCategoryOperBL.InformationException;
        }
    }
}
