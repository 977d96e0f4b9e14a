namespace Portfolio.BL.ArticleCategories
{
    using System.Collections.Generic;
    using System.Linq;
    using Portfolio.Entities;

    /// <summary>
    /// Kategorie do list rozwijanych, według nazwy
    /// </summary>
    public class ArticleCategoriesDDLBL
    {
        /// <summary>
        /// Wszystkie kategorie do wyszukiwarki
        /// </summary>
        public IList<ArticleCategory> ReturnArticleCategoriesDDLSearch()
        {
            return ReturnArticleCategoriesDDLForm();
        }

        /// <summary>
        /// Wszystkie kategorie do formularza
        /// </summary>
        public IList<ArticleCategory> ReturnArticleCategoriesDDLForm()
        {
            using (PortfolioEntities _db = new PortfolioEntities())
            {
                return _db.ArticleCategories.OrderBy(c => c.Name).ToList();
            }
        }

        /// <summary>
        /// Wszystkie kategorie poza podaną (kategoria nie może być swoim rodzicem)
        /// </summary>
        public IList<ArticleCategory> ReturnArticleCategoriesDDLFormByNotArticleCategoryID(int id)
        {
            return ReturnArticleCategoriesDDLForm().Where(c => c.ArticleCategoryID != id).ToList();
        }
    }
}
