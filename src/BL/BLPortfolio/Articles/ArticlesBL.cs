/*
 * Article reads and writes for the admin grid and edit views. Each method opens its own
 * PortfolioEntities, disposes it before returning and lets exceptions propagate. Entities passed
 * in or returned are therefore never tracked across calls. Grid and single reads share _gridRows,
 * which joins each article to its category to add CategoryName.
 */
namespace Portfolio.BL.Articles
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Portfolio.BL.Common;
    using Portfolio.BL.Dictionary;
    using Portfolio.BL.Interfaces;
    using Portfolio.Entities;

    /// <summary>
    /// Operacje na artykułach; wyjątki trafiają do presentera
    /// </summary>
    public class ArticlesBL : IArticlesBL
    {
        /// <inheritdoc />
        public IList<ArtilcesGridV> ReturnArticleBySearch(string title, int? articleCategoryId, int? status, bool? active, string sortExpression, string sortDirection)
        {
            using (PortfolioEntities _db = new PortfolioEntities())
            {
                // A null filter is skipped. The title matches anywhere through LIKE "%title%", so
                // "net" matches "Dotnet tips".
                IQueryable<ArtilcesGridV> _rows = _gridRows(_db).Where(a => (title == null || EF.Functions.Like(a.Title, "%" + title + "%"))
                    && (articleCategoryId == null || a.ArticleCategoryID == articleCategoryId)
                    && (status == null || a.Status == status)
                    && (active == null || a.Active == active));

                // Rows are loaded first and then sorted in memory by reflection through
                // BaseBL.Sort. With no sort expression the sort uses ArticleID. Any direction
                // other than "DESC" sorts ascending.
                return BaseBL.Sort(_rows.ToList(), string.IsNullOrEmpty(sortExpression) ? "ArticleID" : sortExpression, sortDirection);
            }
        }

        /// <inheritdoc />
        public ArtilcesGridV ReturnArticleById(int id)
        {
            using (PortfolioEntities _db = new PortfolioEntities())
            {
                // Single throws when no row matches. Because of the inner join, this includes an
                // article whose category no longer exists.
                return _gridRows(_db).Single(a => a.ArticleID == id);
            }
        }

        /// <inheritdoc />
        public int InsertArticle(Article article)
        {
            using (PortfolioEntities _db = new PortfolioEntities())
            {
                _db.Articles.Add(article);
                _db.SaveChanges();
                // EF Core fills the store-generated ArticleID during SaveChanges, so this returns
                // the new id.
                return article.ArticleID;
            }
        }

        /// <inheritdoc />
        public void UpdateArticle(Article article)
        {
            using (PortfolioEntities _db = new PortfolioEntities())
            {
                // Update attaches the detached instance and marks every property modified, so
                // every column is overwritten with the caller's values.
                _db.Articles.Update(article);
                _db.SaveChanges();
            }
        }

        /// <inheritdoc />
        public void DeleteArticle(Article article)
        {
            using (PortfolioEntities _db = new PortfolioEntities())
            {
                // Looks the row up in this context by id instead of attaching the caller's
                // instance. If no article has that id, Find returns null and the removal fails.
                _db.Articles.Remove(_db.Articles.Find(article.ArticleID));
                _db.SaveChanges();
            }
        }

        /// <inheritdoc />
        public Dictionary<int, string> ReturnStatusEnum()
        {
            return CommonDictionary.Instance.GetStatusDictionary();
        }

        /// <inheritdoc />
        public Dictionary<bool, string> ReturnActiveEnum()
        {
            return CommonDictionary.Instance.GetActiveDictionary();
        }

        /// <inheritdoc />
        public Dictionary<int, string> ReturnPageSizeEnum()
        {
            // Each key equals its page size, so a selected key can be used directly as a row
            // count.
            return new Dictionary<int, string> { { 15, "15" }, { 30, "30" }, { 50, "50" } };
        }

        /// <summary>
        /// Only composes the query. Callers must enumerate it before the context is disposed.
        /// </summary>
        IQueryable<ArtilcesGridV> _gridRows(PortfolioEntities db)
        {
            return from a in db.Articles
                   join c in db.ArticleCategories on a.ArticleCategoryID equals c.ArticleCategoryID
                   select new ArtilcesGridV { ArticleID = a.ArticleID, ArticleCategoryID = a.ArticleCategoryID, Title = a.Title, SubTitle = a.SubTitle, Text = a.Text, SubText = a.SubText, Status = a.Status, Active = a.Active, CategoryName = c.Name };
        }
    }
}
