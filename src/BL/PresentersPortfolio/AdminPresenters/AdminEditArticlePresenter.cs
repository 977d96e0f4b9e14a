namespace Portfolio.Presenters.Admin
{
    using System;
    using Portfolio.Presenters.Interfaces;
    using Portfolio.BL.Articles;
    using System.Collections.Generic;
    using Portfolio.Entities;
    using Portfolio.IViews.Admin;
    using Portfolio.BL.Interfaces;
    using Portfolio.IViews.Common;
    using Portfolio.BL.ArticleCategories;
    using Portfolio.BL.Common;

    /// <summary>
    /// Class AdminEditArticlePresenter
    /// </summary>
    public class AdminEditArticlePresenter : IDefaultPresenter
    {
        IAdminEditArticleView _view;

        IArticlesBL _articleBL;

        ArticleCategoriesBL _categoriesBL;

        /// <summary>
        /// Starts empty, not null, because ArticleDataBind and LoadStatus read it even when no
        /// article was loaded.
        /// </summary>
        IList<ArtilcesGridV> _articlesList;

        int _idArticle;

        /// <summary>
        /// Stays 0 until an existing article is loaded; LoadCategories passes it on as the selected
        /// category.
        /// </summary>
        int _idArticleCategory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdminEditArticlePresenter" /> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public AdminEditArticlePresenter(IAdminEditArticleView view)
        {
            _view = view;
            _articleBL = new ArticlesBL();
            _categoriesBL = new ArticleCategoriesBL();

            _articlesList = new List<ArtilcesGridV>();
            // Handlers are attached here; calling Initialize again would attach each one a second
            // time, so every event would run twice.
            this.Initialize();
        }

        /// <summary>
        /// Obsługa zdarzeń po wygenerowaniu formatki - wszystkie zdarzenia podpięte pod metody tej klasy powinny się nazywać "_viewZdarzeniePochodzeZeViewInterface"
        /// </summary>
        public void Initialize()
        {
            _view.LoadArticle += new EventHandler<EventArgs>(_viewLoadArticle);
            _view.LoadCategories += new EventHandler<EventArgs>(_viewLoadCategories);
            _view.LoadStatus += new EventHandler<EventArgs>(_viewLoadStatus);
            _view.UpdateArticle += new EventHandler<EventArgs>(_viewUpdateArticle);
            _view.InsertArticle += new EventHandler<EventArgs>(_viewInsertArticle);
            _view.InsertExitArticle += new EventHandler<EventArgs>(_viewInsertExitArticle);
        }

        /// <summary>
        /// Handles the LoadArticle event of the _viewLoadArticle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadArticle(object sender, EventArgs e)
        {
            try
            {
                _idArticle = _view.IdArticle;

                // An IdArticle of 0 means a new article: nothing is fetched and the view is bound
                // to an empty list.
                if (_idArticle != 0)
                {
                    // Add appends, so category and status are always taken from index 0, the first
                    // article loaded on this instance.
                    _articlesList.Add(_articleBL.ReturnArticleById(_idArticle));
                    _idArticleCategory = _articlesList[0].ArticleCategoryID;
                   
                }
                _view.ArticleDataBind = _articlesList;
            }
            catch (Exception ex)
            {
                // Failures are shown through the view, not rethrown; ArticleDataBind is then left
                // unset.
                _view.PublishException = "Błąd podczas ładowania artykułu! " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the LoadCategories event of the viewLoadCategories control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadCategories(object sender, EventArgs e)
        {
            try
            {
                ArticleCategoriesDDLBL _articleCategoriesDDLBL = new ArticleCategoriesDDLBL();

                // Depends on LoadArticle having run first; otherwise the selected category is 0.
                _view.ArticleCategoriesDataSource = new DataSourceContainer("Name", "ArticleCategoryID", _articleCategoriesDDLBL.ReturnArticleCategoriesDDLForm(), _idArticleCategory);
            }
            catch (Exception ex)
            {
                _view.PublishException = "Błąd podczas ładowania kategorii! " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the LoadStatus event of the viewLoadStatus control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewLoadStatus(object sender, EventArgs e)
        {
            try
            {
                int? _idStatus;

              
                    // An empty list (new article, or LoadArticle not yet run or failed) gives a
                    // null status, so no status is preselected.
                    if (_articlesList.Count == 0)
                    {
                        _idStatus = null;
                    }
                    else
                    {
                        _idStatus = _articlesList[0].Status;
                    }

                    _view.StatusDataSource = new DataSourceContainer("Value", "Key", _articleBL.ReturnStatusEnum(), _idStatus);
            }
            catch (Exception ex)
            {
                _view.PublishException = "Błąd podczas ładowania statusu! " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the UpdateArticle event of the viewUpdateArticle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewUpdateArticle(object sender, EventArgs e)
        {
            try
            {
                _articleBL.UpdateArticle(_view.AtriclesData);
                // The flag is set only when UpdateArticle returns; on failure it keeps its old
                // value and only the message is published.
                _view.IsArticleUpdated = true;
            }
            catch (Exception ex)
            {
                _view.PublishException = "Błąd podczas zmiany artykułu! " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the InsertExitArticle event of the viewInsertExitArticle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewInsertExitArticle(object sender, EventArgs e)
        {
            try
            {
                // Unlike InsertArticle, the returned id is discarded, so the view's IdArticle is
                // not updated.
                _articleBL.InsertArticle(_view.AtriclesData);
                _view.IsArticleInsert = true;
            }
            catch (Exception ex)
            {
                _view.PublishException = "Błąd podczas dodawania artykułu! " + ex.Message;
            }
        }

        /// <summary>
        /// Handles the InsertArticle event of the viewInsertArticle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        void _viewInsertArticle(object sender, EventArgs e)
        {
            try
            {
                // The new article's id goes back into the view, so its IdArticle is no longer 0
                // after a successful insert.
                _view.IdArticle = _articleBL.InsertArticle(_view.AtriclesData);
                _view.IsArticleInsert = true;
            }
            catch (Exception ex)
            {
                _view.PublishException = "Błąd podczas dodawania artykułu! " + ex.Message;
            }
        }
    }
}
