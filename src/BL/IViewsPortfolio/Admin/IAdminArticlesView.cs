/*
 * Contract for the admin article list. Events carry no arguments, so a handler reads the getters
 * and writes rows, dropdown sources, the deletion flag and errors back through the setters.
 */
namespace Portfolio.IViews.Admin
{
    using System;
    using System.Collections.Generic;
    using Portfolio.Entities;
    using Portfolio.IViews.Common;

    /// <summary>
    /// Widok listy artykułów w panelu administracyjnym
    /// </summary>
    public interface IAdminArticlesView
    {
        event EventHandler<EventArgs> LoadArticlesSortBySearch;
        event EventHandler<EventArgs> DeleteArticle;
        event EventHandler<EventArgs> LoadFieldsSearch;

        /// <summary>
        /// Null search values skip that filter in ArticlesBL.ReturnArticleBySearch.
        /// </summary>
        string SearchTitle { get; }
        int? SearchCategories { get; }
        int? SearchStatus { get; }
        bool? SearchActive { get; }
        string SortExpression { get; }
        string SortDirection { get; }
        Article Article { get; }
        /// <summary>
        /// Rows include CategoryName taken from the category join.
        /// </summary>
        IList<ArtilcesGridV> ArticlesDataBind { set; }
        DataSourceContainer StatusDataSource { set; }
        DataSourceContainer ActiveDataSource { set; }
        DataSourceContainer PageSizeDataSource { set; }
        bool IsArticleDel { set; }
        string PublishException { set; }
    }
}
