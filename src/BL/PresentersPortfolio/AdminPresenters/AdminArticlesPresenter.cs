namespace Portfolio.Presenters.Admin
{
    using System;
    using Portfolio.Presenters.Interfaces;
    using Portfolio.BL.Articles;
    using Portfolio.Entities;
    using Portfolio.IViews.Admin;
    using Portfolio.BL.Interfaces;
    using Portfolio.IViews.Common;
    using Portfolio.BL.ArticleCategories;

    /// <summary>
    /// Class AdminArticlesPresenter
    /// </summary>
    public class AdminArticlesPresenter : IDefaultPresenter
    {
        IAdminArticlesView _view;

        IArticlesBL _listArticlesBL;

        ArticleCategoriesBL _categoriesBL;
        /// <summary>
        /// Initializes a new instance of the <see cref="AdminArticlesPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public AdminArticlesPresenter(IAdminArticlesView view)
        {
            this._view = view;
            _listArticlesBL = new ArticlesBL();
            _categoriesBL = new ArticleCategoriesBL();
            this.Initialize();
        }

        /// <summary>
        /// Obsługa zdarzeń po wygenerowaniu formatki - wszystkie zdarzenia podpięte pod metody tej klasy powinny się nazywać "_viewZdarzeniePochodzeZeViewInterface"
        /// </summary>
        public void Initialize()
        {
            this._view.LoadArticlesSortBySearch += new EventHandler<EventArgs>(this._viewLoadArticlesSortBySearch);
            this._view.DeleteArticle += new EventHandler<EventArgs>(this._viewDeleteArticle);
        
            this._view.LoadFieldsSearch += new EventHandler<EventArgs>(_viewLoadFieldsSearch);
        }

        /// <summary>
        /// Handles the LoadArticlesSortBySearch event of the _viewLoadArticlesSortBySearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadArticlesSortBySearch(object sender, EventArgs e)
        {
            try
            {
                _view.ArticlesDataBind = _listArticlesBL.ReturnArticleBySearch(_view.SearchTitle, _view.SearchCategories, _view.SearchStatus, _view.SearchActive, _view.SortExpression, _view.SortDirection);
            }
            catch (Exception ex)
            {
                _view.PublishException = "Błąd podczas ładowania artykułów! " + ex.Message;
            }
         }
       
        /// <summary>
        /// Handles the LoadFieldsSearch event of the _viewLoadFieldsSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadFieldsSearch(object sender, EventArgs e)
        {
            try
            {
                _view.StatusDataSource = new DataSourceContainer("Value", "Key", _listArticlesBL.ReturnStatusEnum());
                _view.ActiveDataSource = new DataSourceContainer("Value", "Key", _listArticlesBL.ReturnActiveEnum());
                _view.PageSizeDataSource = new DataSourceContainer("Key", "Key", _listArticlesBL.ReturnPageSizeEnum(), 15);
            }
            catch (Exception ex)
            {
                _view.PublishException = "Błąd podczas ładowania wyszukiwarki! " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the DeleteArticle event of the _viewDeleteArticle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewDeleteArticle(object sender, EventArgs e)
        {
            try
            {
                _listArticlesBL.DeleteArticle(_view.Article);
                _view.IsArticleDel = true;
            }
            catch (Exception ex)
            {
                _view.PublishException = "Błąd podczas usuwania zaznaczonych artykułów! " + ex.Message;
            }
        }
    }
}
