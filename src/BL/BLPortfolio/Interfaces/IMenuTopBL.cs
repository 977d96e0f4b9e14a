namespace Portfolio.BL.Interfaces
{
    using System.Collections.Generic;
    using Portfolio.Entities;

    /// <summary>
    /// Górne menu strony publicznej
    /// </summary>
    public interface IMenuTopBL
    {
        /// <summary>
        /// Aktywne, opublikowane kategorie najwyższego poziomu według Seq
        /// </summary>
        IList<ArticleCategory> ReturnMenuTop();

        /// <summary>
        /// Najnowszy aktywny, opublikowany artykuł kategorii
        /// </summary>
        MenuTopArticleV ReturnArticleByMenuItem(int articleCategoryId);
    }
}
