namespace BrariZo.Storefront.AutoRestClients.CatalogModuleApi
{
    using System;
    using Microsoft.Rest;

    /// <summary>
    /// The client of the platform's catalog module.
    /// </summary>
    public class CatalogModuleApiClient : RestServiceClient<CatalogModuleApiClient>
    {
        /// <summary>Makes a client of the platform at baseUri; credentials may be null for an anonymous caller.</summary>
        public CatalogModuleApiClient(Uri baseUri, ServiceClientCredentials credentials)
            : base(baseUri, credentials)
        {
            CatalogModuleCatalogs = new CatalogModuleCatalogs(this);
            CatalogModuleExportImport = new CatalogModuleExportImport(this);
            CatalogModuleListEntry = new CatalogModuleListEntry(this);
        }

        /// <summary>The catalog operations.</summary>
        public virtual ICatalogModuleCatalogs CatalogModuleCatalogs { get; private set; }

        /// <summary>The CSV import and export operations.</summary>
        public virtual ICatalogModuleExportImport CatalogModuleExportImport { get; private set; }

        /// <summary>The list entry operations.</summary>
        public virtual ICatalogModuleListEntry CatalogModuleListEntry { get; private set; }
    }
}
