/*
 * Data for the public page: the top-level menu and the article shown for a clicked item. Each call
 * opens its own context and lets exceptions through.
 */
namespace Portfolio.BL.Menu
{
    using System.Collections.Generic;
    using System.Linq;
    using Portfolio.BL.Interfaces;
    using Portfolio.Entities;

    /// <summary>
    /// Górne menu strony publicznej; wyjątki trafiają do presentera
    /// </summary>
    public class MenuTopBL : IMenuTopBL
    {
        /// <inheritdoc />
        public IList<ArticleCategory> ReturnMenuTop()
        {
            using (PortfolioEntities _db = new PortfolioEntities())
            {
                // A null parent means top level. Status 1 is "Opublikowany" in CommonDictionary.
                // Items are ordered by Seq.
                return _db.ArticleCategories.Where(c => c.ArticleCategoryIDID == null && c.Active && c.Status == 1).OrderBy(c => c.Seq).ToList();
            }
        }

        /// <inheritdoc />
        public MenuTopArticleV ReturnArticleByMenuItem(int articleCategoryId)
        {
            using (PortfolioEntities _db = new PortfolioEntities())
            {
                // The newest qualifying article is the one with the highest ArticleID. First
                // throws when the category has no active, published article.
                return _db.Articles.Where(a => a.ArticleCategoryID == articleCategoryId && a.Active && a.Status == 1)
                    .OrderByDescending(a => a.ArticleID)
                    .Select(a => new MenuTopArticleV { Title = a.Title, SubTitle = a.SubTitle, Text = a.Text, SubText = a.SubText })
                    .First();
            }
        }
    }
}
