namespace BrariZo.Storefront.AutoRestClients.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using BrariZo.Storefront.AutoRestClients.CatalogModuleApi;
    using BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models;
    using Microsoft.Rest;
    using Xunit;

    [Collection("stub")]
    public class CatalogTests : IDisposable
    {
        private readonly CatalogModuleApiClient client;

        public CatalogTests(StubFixture stub)
        {
            client = new CatalogModuleApiClient(stub.BaseUri, StubFixture.User("bob"));
        }

        public void Dispose() => client.Dispose();

        /// <summary>Writes a CSV file for the stand-in to read, and gives its path.</summary>
        internal static string WriteCsv(params string[] lines)
        {
            var path = Path.Combine(Path.GetTempPath(), "catalog-test-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        private Catalog NewCatalog(string name = "Shoes") => client.CatalogModuleCatalogs.Create(new Catalog { Name = name });

        /// <summary>
        /// Without a keyword, only entries placed directly in the catalog and category come back; a
        /// null category means the catalog's top level.
        /// </summary>
        private IList<ListEntry> Search(string catalogId, string categoryId = null, string keyword = null)
        {
            return client.CatalogModuleListEntry.ListItemsSearch(new SearchCriteria { CatalogId = catalogId, CategoryId = categoryId, Keyword = keyword }).ListEntries;
        }

        private ImportNotification Import(string catalogId, params string[] lines)
        {
            var file = WriteCsv(lines);
            // Called without a delimiter, so the header is split on commas, and the column names
            // match the product properties with case ignored.
            var configuration = client.CatalogModuleExportImport.GetMappingConfiguration(file);
            return client.CatalogModuleExportImport.DoImport(new CsvImportInfo { CatalogId = catalogId, FileUrl = file, Configuration = configuration });
        }

        [Fact]
        public async Task CatalogsAreCreatedListedUpdatedAndDeleted()
        {
            var catalog = NewCatalog();
            Assert.False(catalog.IsVirtual);
            Assert.Contains(client.CatalogModuleCatalogs.GetCatalogs(), c => c.Id == catalog.Id);

            catalog.Name = "Boots";
            await client.CatalogModuleCatalogs.UpdateAsync(catalog);
            Assert.Equal("Boots", client.CatalogModuleCatalogs.Get(catalog.Id).Name);

            client.CatalogModuleCatalogs.Delete(catalog.Id);
            Assert.DoesNotContain(await client.CatalogModuleCatalogs.GetCatalogsAsync(), c => c.Id == catalog.Id);
            Assert.Equal(HttpStatusCode.NotFound, Assert.Throws<HttpOperationException>(() => client.CatalogModuleCatalogs.Get(catalog.Id)).Response.StatusCode);
        }

        [Fact]
        public void TemplatesAreNewAndUnsaved()
        {
            // The count is taken before and after to show that the template calls store nothing.
            var count = client.CatalogModuleCatalogs.GetCatalogs().Count;

            Assert.False(client.CatalogModuleCatalogs.GetNewCatalog().IsVirtual);
            Assert.True(client.CatalogModuleCatalogs.GetNewVirtualCatalog().IsVirtual);
            Assert.Null(client.CatalogModuleCatalogs.GetNewVirtualCatalog().Id);
            Assert.Equal(count, client.CatalogModuleCatalogs.GetCatalogs().Count);
        }

        [Fact]
        public void MappingReadsTheHeaderWithTheGivenDelimiter()
        {
            var file = new Uri(WriteCsv("sku;NAME;Category", "s1;Sneaker;Running")).AbsoluteUri;

            var mapping = client.CatalogModuleExportImport.GetMappingConfiguration(file, ";");

            Assert.Equal(";", mapping.Delimiter);
            Assert.Equal(new[] { "sku", "NAME", "Category" }, mapping.CsvColumns);
            // sku matches no product property, so Code maps to null. NAME matches Name with case
            // ignored, and the map keeps the file's spelling.
            Assert.Equal(new[] { null, "NAME", "Category" }, mapping.PropertyMaps.Select(m => m.CsvColumnName));
            Assert.Equal(HttpStatusCode.BadRequest, Assert.Throws<HttpOperationException>(() => client.CatalogModuleExportImport.GetMappingConfiguration("/no/such/file.csv")).Response.StatusCode);
        }

        [Fact]
        public void ImportCreatesThenUpdatesProductsByCodeInNamedCategories()
        {
            var catalogId = NewCatalog().Id;
            Import(catalogId, "Code,Name,Category", "s1,Sneaker,Running", "b1,Boot,Hiking");
            // s1 already exists, so this row renames it instead of adding a product.
            // ProcessedCount counts only this import's single row.
            var result = Import(catalogId, "Code,Name,Category", "s1,Trail sneaker,Running");

            Assert.Equal(1, result.ProcessedCount);
            Assert.NotNull(result.Finished);
            // Products sit inside their categories, so the catalog's top level lists only the
            // Running and Hiking categories.
            var running = Search(catalogId).Single(e => e.Name == "Running");
            Assert.Equal(new[] { "Trail sneaker" }, Search(catalogId, running.Id).Select(e => e.Name));
        }

        [Fact]
        public void ImportSkipsRowsWithNoCodeAndMapsAMissingColumnToNull()
        {
            var catalogId = NewCatalog().Id;
            // The header has no Name column, so Name maps to null. The second data row has an
            // empty code, so it is reported as row 2 while the other rows import.
            var file = WriteCsv("Code,Title", "s1,Sneaker", ",Nameless", "b1,Boot");
            var mapping = client.CatalogModuleExportImport.GetMappingConfiguration(file);
            Assert.Null(mapping.PropertyMaps.Single(m => m.EntityColumnName == "Name").CsvColumnName);

            var result = client.CatalogModuleExportImport.DoImport(new CsvImportInfo { CatalogId = catalogId, FileUrl = file, Configuration = mapping });

            // TotalCount counts the three data rows but not the header, and ProcessedCount is 3 -
            // 1 error = 2.
            Assert.Equal(3, result.TotalCount);
            Assert.Equal(2, result.ProcessedCount);
            Assert.Contains("2", result.Errors.Single());
            // With no Category column, both products stay at the top level, in the order they were
            // added.
            Assert.Equal(new[] { "s1", "b1" }, Search(catalogId).Select(e => e.Code));
        }

        [Fact]
        public void ExportWritesTheMappedColumns()
        {
            var catalogId = NewCatalog().Id;
            Import(catalogId, "Code,Name,Category", "s1,Sneaker,Running");
            // Code has no map, so only Name and Category are written, under the column names Title
            // and Group and joined by semicolons.
            var configuration = new CsvProductMappingConfiguration
            {
                Delimiter = ";",
                PropertyMaps = new List<CsvProductPropertyMap> { new CsvProductPropertyMap { EntityColumnName = "Name", CsvColumnName = "Title" }, new CsvProductPropertyMap { EntityColumnName = "Category", CsvColumnName = "Group" } },
            };

            var result = client.CatalogModuleExportImport.DoExport(new CsvExportInfo { CatalogId = catalogId, Configuration = configuration });

            Assert.Equal(1, result.ProcessedCount);
            // DownloadUrl is a file URI. The file holds the header line, then one line per
            // product, with the category written by name.
            Assert.Equal(new[] { "Title;Group", "Sneaker;Running" }, File.ReadAllLines(new Uri(result.DownloadUrl).LocalPath));
        }

        [Fact]
        public void SearchListsCategoriesFirstAndMatchesKeywordsAcrossTheCatalog()
        {
            var catalogId = NewCatalog().Id;
            Import(catalogId, "Code,Name,Category", "s1,Sneaker,Running", "b1,Boot,Hiking", "r1,Rain boot");

            // The top level holds the Running and Hiking categories, then Rain boot, whose row has
            // no category cell; categories sort before products.
            Assert.Equal(new[] { "category", "category", "product" }, Search(catalogId).Select(e => e.Type));
            // The keyword is matched against code and name with case ignored, across the whole
            // catalog, so Boot is found inside Hiking.
            Assert.Equal(new[] { "Boot", "Rain boot" }, Search(catalogId, keyword: "BOOT").Select(e => e.Name));
            var page = client.CatalogModuleListEntry.ListItemsSearch(new SearchCriteria { CatalogId = catalogId, Skip = 1, Take = 1 });
            // TotalCount is taken before paging, so it stays 3 while Skip 1 and Take 1 return one
            // entry.
            Assert.Equal(3, page.TotalCount);
            Assert.Single(page.ListEntries);
        }

        [Fact]
        public void LinksShowEntriesInAVirtualCatalogOnce()
        {
            var catalogId = NewCatalog().Id;
            Import(catalogId, "Code,Name", "s1,Sneaker");
            var sneaker = Search(catalogId).Single();
            var virtualCatalog = client.CatalogModuleCatalogs.GetNewVirtualCatalog();
            virtualCatalog.Name = "Sale";
            var virtualId = client.CatalogModuleCatalogs.Create(virtualCatalog).Id;
            // With no CategoryId, the link places the sneaker at the virtual catalog's top level.
            var link = new ListEntryLink { ListEntryId = sneaker.Id, ListEntryType = "product", CatalogId = virtualId };

            // Both the duplicate inside the batch and the later resend are dropped, leaving one
            // link, so the sneaker shows once.
            client.CatalogModuleListEntry.CreateLinks(new List<ListEntryLink> { link, link });
            client.CatalogModuleListEntry.CreateLinks(new List<ListEntryLink> { link });
            Assert.Equal(sneaker.Id, Search(virtualId).Single().Id);

            // Links are deleted by matching entry, catalog and category, so an equal link removes
            // the stored one.
            client.CatalogModuleListEntry.DeleteLinks(new List<ListEntryLink> { link });
            Assert.Empty(Search(virtualId));
        }

        [Fact]
        public void MoveReparentsProductsAndCategories()
        {
            var catalogId = NewCatalog().Id;
            Import(catalogId, "Code,Name,Category", "s1,Sneaker,Running", "b1,Boot,Hiking");
            var categories = Search(catalogId);
            var running = categories.Single(e => e.Name == "Running");
            var hiking = categories.Single(e => e.Name == "Hiking");
            var otherId = NewCatalog("Outdoor").Id;

            // Moves Boot from Hiking into Running within the same catalog.
            client.CatalogModuleListEntry.Move(new MoveInfo { Catalog = catalogId, Category = running.Id, ListEntries = Search(catalogId, hiking.Id) });
            client.CatalogModuleListEntry.Move(new MoveInfo { Catalog = otherId, ListEntries = new List<ListEntry> { running } });

            // The first catalog keeps only the Hiking category, which is now empty.
            Assert.Equal(new[] { "Hiking" }, Search(catalogId).Select(e => e.Name));
            Assert.Equal(new[] { "Running" }, Search(otherId).Select(e => e.Name));
            // Sorted so that the check does not depend on the order of the two products.
            Assert.Equal(new[] { "Boot", "Sneaker" }, Search(otherId, running.Id).Select(e => e.Name).OrderBy(n => n));
        }
    }
}
