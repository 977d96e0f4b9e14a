namespace Portfolio.BL.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using Portfolio.Entities;

    /// <summary>
    /// Klasa bazowa BL: komunikaty dla użytkownika po operacji
    /// </summary>
    public class BaseBL
    {
        public string InformationSuccess { get; protected set; }
        public string InformationNotice { get; protected set; }
        public string InformationException { get; protected set; }

        /// <summary>
        /// Sortuje wiersze po właściwości o podanej nazwie, "DESC" malejąco
        /// </summary>
        public static IList<T> Sort<T>(IEnumerable<T> rows, string sortExpression, string sortDirection)
        {
            PropertyInfo _property = typeof(T).GetProperty(sortExpression);

            return (sortDirection == "DESC" ? rows.OrderByDescending(r => _property.GetValue(r)) : rows.OrderBy(r => _property.GetValue(r))).ToList();
        }

        /// <summary>
        /// Wykonuje operację na bazie; wyjątek zapisuje w InformationException z podanym komunikatem
        /// </summary>
        protected T Execute<T>(Func<PortfolioEntities, T> operation, string message)
        {
            try
            {
                using (PortfolioEntities _db = new PortfolioEntities())
                {
                    return operation(_db);
                }
            }
            catch (Exception ex)
            {
                InformationException = message + ex.Message;
                return default(T);
            }
        }
    }
}
