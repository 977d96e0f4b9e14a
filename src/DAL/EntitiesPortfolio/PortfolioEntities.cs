namespace Portfolio.Entities
{
    using Microsoft.EntityFrameworkCore;

    /// <summary>
    /// Kontekst bazy SQLite; schemat tworzony z modelu przy pierwszym użyciu
    /// </summary>
    public class PortfolioEntities : DbContext
    {
        /// <summary>
        /// Ustawienie połączenia, które zmienia wywołujący
        /// </summary>
        public static string ConnectionString = "Data Source=Portfolio.db";

        /// <summary>
        /// Tworzy schemat bazy, gdy go nie ma
        /// </summary>
        public PortfolioEntities()
        {
            Database.EnsureCreated();
        }

        public DbSet<Article> Articles { get; set; }

        public DbSet<ArticleCategory> ArticleCategories { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(ConnectionString);
        }

        // Klucze obce: artykuł do kategorii, kategoria do kategorii nadrzędnej
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Article>().HasOne<ArticleCategory>().WithMany().HasForeignKey(a => a.ArticleCategoryID);
            modelBuilder.Entity<ArticleCategory>().HasOne<ArticleCategory>().WithMany().HasForeignKey(c => c.ArticleCategoryIDID);
        }
    }
}
