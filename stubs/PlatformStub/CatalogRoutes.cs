// A stand-in for the platform's catalog module: catalogs, categories, products and links live in memory.
namespace BrariZo.Storefront.PlatformStub
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using BrariZo.Storefront.AutoRestClients.CatalogModuleApi.Models;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Routing;
    using static StubServer;

    /// <summary>
    /// The api/catalog routes.
    /// </summary>
    public class CatalogRoutes
    {
        /// <summary>
        /// Keeps catalogs by id, products and categories in one entry list told apart by Type, and
        /// links that place an entry in further catalogs or categories. A search matches an entry's
        /// home place or any of its links: by catalog and category, where a null category is the
        /// top level, or with a keyword by code or name anywhere in the catalog, with categories
        /// first. Import reads a CSV from a path or file URI, updates products by code within the
        /// catalog, and adds missing products and categories by name. Export writes a temporary CSV
        /// and returns its file URI, and both notify the calling user through PlatformRoutes.
        /// </summary>
        private static readonly string[] ProductProperties = { "Code", "Name", "Category" };

        private readonly Dictionary<string, Catalog> catalogs = new Dictionary<string, Catalog>();

        private readonly List<Entry> entries = new List<Entry>();

        private readonly List<ListEntryLink> links = new List<ListEntryLink>();

        private readonly PlatformRoutes platform;

        /// <summary>Makes the routes, which notify through the platform's routes.</summary>
        public CatalogRoutes(PlatformRoutes platform)
        {
            this.platform = platform;
        }

        /// <summary>Maps the routes.</summary>
        public void Map(IEndpointRouteBuilder app)
        {
            var group = app.MapGroup("api/catalog");
            group.MapGet("catalogs", () => catalogs.Values);
            group.MapPut("catalogs", (Catalog catalog) =>
            {
                catalogs[Catalog(catalog.Id).Id] = catalog;
            });
            group.MapPost("catalogs", (Catalog catalog) =>
            {
                catalog.Id = NewId();
                catalog.IsVirtual ??= false;
                return catalogs[catalog.Id] = catalog;
            });
            group.MapGet("catalogs/{id}", (string id) => Catalog(id));
            group.MapDelete("catalogs/{id}", (string id) =>
            {
                catalogs.Remove(Catalog(id).Id);
                entries.RemoveAll(e => e.CatalogId == id);
                links.RemoveAll(l => l.CatalogId == id || entries.All(e => e.Id != l.ListEntryId));
            });
            group.MapGet("catalogs/getnew", () => new Catalog { IsVirtual = false });
            group.MapGet("catalogs/getnewvirtual", () => new Catalog { IsVirtual = true });
            group.MapGet("import/mappingconfiguration", (string fileUrl, string delimiter) => Mapping(ReadLines(fileUrl), delimiter ?? ","));
            group.MapPost("import", (CsvImportInfo importInfo, HttpContext context) => Import(importInfo, CurrentUser(context)));
            group.MapPost("export", (CsvExportInfo exportInfo, HttpContext context) => Export(exportInfo, CurrentUser(context)));
            group.MapPost("listentries", (SearchCriteria criteria) =>
            {
                var found = entries.Where(e => Places(e).Any(p => p.CatalogId == criteria.CatalogId && (criteria.Keyword != null || p.CategoryId == criteria.CategoryId))
                    && (criteria.Keyword == null || Contains(e.Code, criteria.Keyword) || Contains(e.Name, criteria.Keyword)))
                    .OrderBy(e => e.Type == "product").ToList();
                return new ListEntrySearchResult
                {
                    TotalCount = found.Count,
                    ListEntries = found.Skip(criteria.Skip ?? 0).Take(criteria.Take ?? int.MaxValue).Select(e => new ListEntry { Id = e.Id, Type = e.Type, Code = e.Code, Name = e.Name }).ToList(),
                };
            });
            group.MapPost("listentrylinks", (ListEntryLink[] newLinks) =>
            {
                links.AddRange(newLinks.Where(n => !links.Any(l => Same(l, n))).GroupBy(n => (n.ListEntryId, n.CatalogId, n.CategoryId)).Select(g => g.First()));
            });
            group.MapPost("listentrylinks/delete", (ListEntryLink[] oldLinks) =>
            {
                links.RemoveAll(l => oldLinks.Any(o => Same(l, o)));
            });
            group.MapPost("listentries/move", (MoveInfo moveInfo) =>
            {
                foreach (var listEntry in moveInfo.ListEntries ?? new List<ListEntry>())
                {
                    var entry = entries.FirstOrDefault(e => e.Id == listEntry.Id) ?? throw Error(404, "Unknown entry " + listEntry.Id);
                    entry.CategoryId = moveInfo.Category;
                    SetCatalog(entry, Catalog(moveInfo.Catalog).Id);
                }
            });
        }

        private Catalog Catalog(string id)
        {
            return id != null && catalogs.TryGetValue(id, out var catalog) ? catalog : throw Error(404, "Unknown catalog " + id);
        }

        private IEnumerable<(string CatalogId, string CategoryId)> Places(Entry entry)
        {
            return links.Where(l => l.ListEntryId == entry.Id).Select(l => (l.CatalogId, l.CategoryId)).Prepend((entry.CatalogId, entry.CategoryId));
        }

        private static bool Contains(string text, string keyword) => text != null && text.Contains(keyword, StringComparison.OrdinalIgnoreCase);

        private static bool Same(ListEntryLink a, ListEntryLink b) => a.ListEntryId == b.ListEntryId && a.CatalogId == b.CatalogId && a.CategoryId == b.CategoryId;

        private void SetCatalog(Entry entry, string catalogId)
        {
            entry.CatalogId = catalogId;
            foreach (var child in entries.Where(e => e.CategoryId == entry.Id))
            {
                SetCatalog(child, catalogId);
            }
        }

        private static string[] ReadLines(string fileUrl)
        {
            try
            {
                var path = Uri.TryCreate(fileUrl, UriKind.Absolute, out var uri) && uri.IsFile ? uri.LocalPath : fileUrl;
                return File.ReadAllLines(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                throw Error(400, "Can't read " + fileUrl + ": " + e.Message);
            }
        }

        private static string[] Header(string[] lines, string delimiter) => lines.Length == 0 ? new string[0] : lines[0].Split(delimiter);

        private static CsvProductMappingConfiguration Mapping(string[] lines, string delimiter)
        {
            var columns = Header(lines, delimiter);
            return new CsvProductMappingConfiguration
            {
                Delimiter = delimiter,
                CsvColumns = columns,
                PropertyMaps = ProductProperties.Select(p => new CsvProductPropertyMap { EntityColumnName = p, CsvColumnName = columns.FirstOrDefault(c => string.Equals(c, p, StringComparison.OrdinalIgnoreCase)) }).ToList(),
            };
        }

        private ImportNotification Import(CsvImportInfo importInfo, string user)
        {
            var catalog = Catalog(importInfo.CatalogId);
            var lines = ReadLines(importInfo.FileUrl);
            var configuration = importInfo.Configuration ?? Mapping(lines, ",");
            var header = Header(lines, configuration.Delimiter);
            var errors = new List<string>();
            var rows = lines.Skip(1).Where(l => l.Trim().Length > 0).ToList();
            for (var row = 0; row < rows.Count; row++)
            {
                var cells = rows[row].Split(configuration.Delimiter);
                string Cell(string property)
                {
                    var column = configuration.PropertyMaps?.FirstOrDefault(m => m.EntityColumnName == property)?.CsvColumnName;
                    var index = Array.IndexOf(header, column);
                    return index >= 0 && index < cells.Length && cells[index].Trim().Length > 0 ? cells[index].Trim() : null;
                }
                var code = Cell("Code");
                if (code == null)
                {
                    errors.Add($"Row {row + 1}: no code");
                    continue;
                }
                var product = entries.FirstOrDefault(e => e.Type == "product" && e.CatalogId == catalog.Id && e.Code == code);
                if (product == null)
                {
                    entries.Add(product = new Entry { Id = NewId(), Type = "product", CatalogId = catalog.Id, Code = code });
                }
                product.Name = Cell("Name") ?? product.Name;
                var categoryName = Cell("Category");
                product.CategoryId = categoryName == null ? null : CategoryNamed(catalog.Id, categoryName).Id;
            }
            var notification = new ImportNotification { Id = NewId(), Finished = DateTime.UtcNow, TotalCount = rows.Count, ProcessedCount = rows.Count - errors.Count, Errors = errors };
            notification.Description = $"Imported {notification.ProcessedCount} of {rows.Count} rows into {catalog.Name}";
            platform.Notify(user, notification.Id, "CatalogCsvImport", notification.Description);
            return notification;
        }

        private Entry CategoryNamed(string catalogId, string name)
        {
            var category = entries.FirstOrDefault(e => e.Type == "category" && e.CatalogId == catalogId && e.Name == name);
            if (category == null)
            {
                entries.Add(category = new Entry { Id = NewId(), Type = "category", CatalogId = catalogId, Code = name, Name = name });
            }
            return category;
        }

        private ExportNotification Export(CsvExportInfo exportInfo, string user)
        {
            var catalog = Catalog(exportInfo.CatalogId);
            var delimiter = exportInfo.Configuration?.Delimiter ?? ",";
            var maps = exportInfo.Configuration?.PropertyMaps?.Where(m => m.CsvColumnName != null).ToList()
                ?? ProductProperties.Select(p => new CsvProductPropertyMap { EntityColumnName = p, CsvColumnName = p }).ToList();
            var products = entries.Where(e => e.Type == "product" && e.CatalogId == catalog.Id).ToList();
            var lines = products.Select(p => string.Join(delimiter, maps.Select(m => Property(p, m.EntityColumnName))))
                .Prepend(string.Join(delimiter, maps.Select(m => m.CsvColumnName)));
            var path = Path.Combine(Path.GetTempPath(), "catalog-export-" + NewId() + ".csv");
            File.WriteAllLines(path, lines);
            var notification = new ExportNotification
            {
                Id = NewId(),
                Description = $"Exported {products.Count} products of {catalog.Name}",
                Finished = DateTime.UtcNow,
                TotalCount = products.Count,
                ProcessedCount = products.Count,
                DownloadUrl = new Uri(path).AbsoluteUri,
            };
            platform.Notify(user, notification.Id, "CatalogCsvExport", notification.Description);
            return notification;
        }

        private string Property(Entry product, string name)
        {
            switch (name)
            {
                case "Code": return product.Code;
                case "Name": return product.Name;
                case "Category": return entries.FirstOrDefault(e => e.Id == product.CategoryId)?.Name;
                default: return null;
            }
        }

        /// <summary>A category or product as the stand-in keeps it.</summary>
        private class Entry
        {
            public string Id { get; set; }

            public string Type { get; set; }

            public string CatalogId { get; set; }

            public string CategoryId { get; set; }

            public string Code { get; set; }

            public string Name { get; set; }
        }
    }
}
