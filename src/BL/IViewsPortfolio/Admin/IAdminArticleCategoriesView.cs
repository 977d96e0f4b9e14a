/*
 * Contract for the admin category list. Events carry no data, so a handler reads the search and
 * sort getters and pushes results, dropdown sources and messages back through the setters.
 */
namespace Portfolio.IViews.Admin
{
    using System;
    using System.Collections.Generic;
    using Portfolio.Entities;
    using Portfolio.IViews.Common;

    /// <summary>
    /// Widok listy kategorii artykułów w panelu administracyjnym
    /// </summary>
    public interface IAdminArticleCategoriesView
    {
        event EventHandler<EventArgs> LoadArticleCategoriesSortBySearch;
        event EventHandler<EventArgs> DeleteArticleCategory;
        event EventHandler<EventArgs> LoadFieldsSearch;
        event EventHandler<EventArgs> SetMaxSeqArticleCategory;
        /// <summary>
        /// Up and down follow ArticleCategoriesBL, which swaps Seq with the nearest sibling and
        /// changes nothing at an edge.
        /// </summary>
        event EventHandler<EventArgs> SetUpSeq;
        event EventHandler<EventArgs> SetDownSeq;

        /// <summary>
        /// Nullable filters follow ArticleCategoriesBL.ReturnListGridArticleCategoriesBySearch,
        /// where null skips a filter, an empty sort expression means Seq and only "DESC" sorts
        /// descending.
        /// </summary>
        string SearchTitle { get; }
        int? SearchArticleCategories { get; }
        int? SearchStatus { get; }
        bool? SearchActive { get; }
        string SortExpression { get; }
        string SortDirection { get; }
        ArticleCategory ArticleCategory { get; }
        IList<ArticleCategory> ArticleCategoriesDataBind { set; }
        int MaxSeqArticleCategory { set; }
        DataSourceContainer ArticleCategoriesDataSource { set; }
        DataSourceContainer StatusDataSource { set; }
        DataSourceContainer ActiveDataSource { set; }
        DataSourceContainer PageSizeDataSource { set; }
        /// <summary>
        /// These three match BaseBL's success, notice and exception messages.
        /// </summary>
        string PublishInformationSuccess { set; }
        string PublishInformationNotice { set; }
        string PublishException { set; }
    }
}
