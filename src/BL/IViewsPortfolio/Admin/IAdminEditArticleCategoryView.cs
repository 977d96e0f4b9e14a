/*
 * Contract for the category edit form. Events only signal, so data travels through
 * IdArticleCategory, the form getter and the bind setters.
 */
namespace Portfolio.IViews.Admin
{
    using System;
    using Portfolio.Entities;
    using Portfolio.IViews.Common;

    /// <summary>
    /// Widok edycji kategorii artykułów w panelu administracyjnym
    /// </summary>
    public interface IAdminEditArticleCategoryView
    {
        event EventHandler<EventArgs> LoadArticleCategory;
        event EventHandler<EventArgs> LoadFieldsDropDownList;
        event EventHandler<EventArgs> UpdateArticleCategory;
        event EventHandler<EventArgs> InsertArticleCategory;

        int IdArticleCategory { get; set; }
        ArticleCategory ArticleCategoriesData { get; }
        ArticleCategory ArticleCategoryDataBind { set; }
        /// <summary>
        /// Matches ArticleCategoriesBL.ReturnDDLArticleCategoryEnabled, which is true only when no
        /// category names this one as its parent.
        /// </summary>
        bool DDLArticleCategoriesEnabled { set; }
        DataSourceContainer ArticleCategoriesDataSource { set; }
        DataSourceContainer StatusDataSource { set; }
        string PublishInformationSuccess { set; }
        string PublishException { set; }
    }
}
