using System.Data.Entity;
using System.Data.Entity.Core.Mapping;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using Xunit;

namespace ObtaVel.Tests
{
    public class ModelTests
    {
        // The provider part is never opened: building the model and its SQL needs no database.
        private const string Baglanti =
            "metadata=res://*/DBModel.csdl|res://*/DBModel.ssdl|res://*/DBModel.msl;provider=System.Data.SqlClient;" +
            "provider connection string=\"data source=127.0.0.1,1;initial catalog=Yok;user id=x;password=y\"";

        [Fact]
        public void EverySetOfTheContextMapsToItsTable()
        {
            using (var db = new BarkodDbEntities2(Baglanti))
            {
                MetadataWorkspace ws = ((IObjectContextAdapter)db).ObjectContext.MetadataWorkspace;
                var eslesme = ws.GetItems<EntityContainerMapping>(DataSpace.CSSpace).Single();
                var setler = typeof(BarkodDbEntities2).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>));
                foreach (PropertyInfo set in setler)
                {
                    var tablo = eslesme.EntitySetMappings.Single(m => m.EntitySet.Name == set.Name)
                        .EntityTypeMappings.Single().Fragments.Single().StoreEntitySet;
                    Assert.Equal(set.PropertyType.GetGenericArguments()[0].Name, tablo.Table ?? tablo.Name);
                    Assert.Equal("dbo", tablo.Schema);
                }
                string sql = db.Kasalar.Where(k => k.KasaNo == "1").ToString();
                Assert.Contains("FROM [dbo].[Kasalar]", sql);
            }
        }
    }
}
