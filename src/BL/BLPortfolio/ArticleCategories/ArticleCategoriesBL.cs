namespace Portfolio.BL.ArticleCategories
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Portfolio.BL.Common;
    using Portfolio.Entities;

    /// <summary>
    /// Lista kategorii artykułów i ich kolejność; błędy trafiają do InformationException
    /// </summary>
    public class ArticleCategoriesBL : BaseBL
    {
        /// <summary>
        /// Kategorie według filtrów (null = dowolny), posortowane (domyślnie po Seq)
        /// </summary>
        public IList<ArticleCategory> ReturnListGridArticleCategoriesBySearch(string title, int? articleCategoryIdId, int? status, bool? active, string sortExpression, string sortDirection)
        {
            return Execute(_db => Sort(_db.ArticleCategories.Where(c => (title == null || EF.Functions.Like(c.Name, "%" + title + "%"))
                && (articleCategoryIdId == null || c.ArticleCategoryIDID == articleCategoryIdId)
                && (status == null || c.Status == status)
                && (active == null || c.Active == active)).ToList(), string.IsNullOrEmpty(sortExpression) ? "Seq" : sortExpression, sortDirection), "Błąd podczas ładowania kategorii! ");
        }

        /// <summary>
        /// Najwyższy Seq wśród kategorii o tym samym rodzicu co podana
        /// </summary>
        public int ReturnMaxSeqArticleCategoryById(int id)
        {
            return Execute(_db =>
            {
                int? _parentId = _db.ArticleCategories.Find(id).ArticleCategoryIDID;
                return _db.ArticleCategories.Where(c => c.ArticleCategoryIDID == _parentId).Max(c => c.Seq);
            }, "Błąd podczas ładowania kolejności kategorii! ");
        }

        /// <summary>
        /// Zamienia Seq z najbliższą kategorią powyżej (na brzegu nic się nie zmienia)
        /// </summary>
        public void UpSeqArticleCategory(int id)
        {
            _moveSeq(id, true);
        }

        /// <summary>
        /// Zamienia Seq z najbliższą kategorią poniżej (na brzegu nic się nie zmienia)
        /// </summary>
        public void DownSeqArticleCategory(int id)
        {
            _moveSeq(id, false);
        }

        /// <summary>
        /// Lista kategorii nadrzędnych jest dostępna, gdy kategoria nie ma podkategorii
        /// </summary>
        public bool ReturnDDLArticleCategoryEnabled(int id)
        {
            return Execute(_db => !_db.ArticleCategories.Any(c => c.ArticleCategoryIDID == id), "Błąd podczas ładowania kategorii! ");
        }

        void _moveSeq(int id, bool up)
        {
            Execute(_db =>
            {
                ArticleCategory _category = _db.ArticleCategories.Find(id);
                IQueryable<ArticleCategory> _siblings = _db.ArticleCategories.Where(c => c.ArticleCategoryIDID == _category.ArticleCategoryIDID);
                ArticleCategory _neighbour = up
                    ? _siblings.Where(c => c.Seq < _category.Seq).OrderByDescending(c => c.Seq).FirstOrDefault()
                    : _siblings.Where(c => c.Seq > _category.Seq).OrderBy(c => c.Seq).FirstOrDefault();

                if (_neighbour != null)
                {
                    int _seq = _category.Seq;
                    _category.Seq = _neighbour.Seq;
                    _neighbour.Seq = _seq;
                    _db.SaveChanges();
                }
                InformationSuccess = "Zmieniono kolejność kategorii.";
                return true;
            }, "Błąd podczas zmiany kolejności kategorii! ");
        }
    }
}
