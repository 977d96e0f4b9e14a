namespace Portfolio.BL.ArticleCategories
{
    using System.Linq;
    using Portfolio.BL.Common;
    using Portfolio.Entities;

    /// <summary>
    /// Operacje na jednej kategorii; błędy trafiają do InformationException
    /// </summary>
    public class ArticleCategoryOperBL : BaseBL
    {
        /// <summary>
        /// Wczytuje kategorię o id (null, gdy jej nie ma)
        /// </summary>
        public ArticleCategoryOperBL(int id)
        {
            ArticleCategory = Execute(_db => _db.ArticleCategories.Find(id), "Błąd podczas ładowania kategorii! ");
        }

        public ArticleCategory ArticleCategory { get; private set; }

        /// <summary>
        /// Dodaje kategorię na końcu jej rodzeństwa i zwraca jej id
        /// </summary>
        public int InsertArticleCategory(ArticleCategory data)
        {
            return Execute(_db =>
            {
                data.Seq = (_db.ArticleCategories.Where(c => c.ArticleCategoryIDID == data.ArticleCategoryIDID).Max(c => (int?)c.Seq) ?? 0) + 1;
                _db.ArticleCategories.Add(data);
                _db.SaveChanges();
                InformationSuccess = "Dodano kategorię.";
                return data.ArticleCategoryID;
            }, "Błąd podczas dodawania kategorii! ");
        }

        /// <summary>
        /// Przepisuje pola formularza na wczytaną kategorię i zwraca jej id
        /// </summary>
        public int UpdateArticleCategory(ArticleCategory data)
        {
            return Execute(_db =>
            {
                ArticleCategory.ArticleCategoryIDID = data.ArticleCategoryIDID;
                ArticleCategory.Name = data.Name;
                ArticleCategory.Status = data.Status;
                ArticleCategory.Active = data.Active;
                _db.ArticleCategories.Update(ArticleCategory);
                _db.SaveChanges();
                InformationSuccess = "Zapisano kategorię.";
                return ArticleCategory.ArticleCategoryID;
            }, "Błąd podczas zmiany kategorii! ");
        }

        /// <summary>
        /// Usuwa kategorię; gdy ma podkategorie lub artykuły, tylko ustawia InformationNotice
        /// </summary>
        public void DeleteArticleCategory()
        {
            Execute(_db =>
            {
                int _id = ArticleCategory.ArticleCategoryID;
                if (_db.ArticleCategories.Any(c => c.ArticleCategoryIDID == _id) || _db.Articles.Any(a => a.ArticleCategoryID == _id))
                {
                    InformationNotice = "Kategoria ma podkategorie lub artykuły i nie może zostać usunięta.";
                    return false;
                }
                _db.ArticleCategories.Remove(ArticleCategory);
                _db.SaveChanges();
                InformationSuccess = "Usunięto kategorię.";
                return true;
            }, "Błąd podczas usuwania kategorii! ");
        }
    }
}
