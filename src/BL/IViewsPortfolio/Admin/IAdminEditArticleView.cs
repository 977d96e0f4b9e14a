/*
 * Contract for the article edit form. Parameterless events drive loading, saving and inserting,
 * and the getters and setters carry the id, form data, dropdown sources and outcome flags.
 */
namespace Portfolio.IViews.Admin
{
    using System;
    using System.Collections.Generic;
    using Portfolio.Entities;
    using Portfolio.IViews.Common;

    /// <summary>
    /// Widok edycji artykułu w panelu administracyjnym
    /// </summary>
    public interface IAdminEditArticleView
    {
        event EventHandler<EventArgs> LoadArticle;
        event EventHandler<EventArgs> LoadCategories;
        event EventHandler<EventArgs> LoadStatus;
        event EventHandler<EventArgs> UpdateArticle;
        event EventHandler<EventArgs> InsertArticle;
        event EventHandler<EventArgs> InsertExitArticle;

        /// <summary>
        /// Read and writable, so the id can be set after an insert returns a new ArticleID.
        /// </summary>
        int IdArticle { get; set; }
        Article AtriclesData { get; }
        IList<ArtilcesGridV> ArticleDataBind { set; }
        DataSourceContainer ArticleCategoriesDataSource { set; }
        DataSourceContainer StatusDataSource { set; }
        bool IsArticleUpdated { set; }
        bool IsArticleInsert { set; }
        string PublishException { set; }
    }
}
