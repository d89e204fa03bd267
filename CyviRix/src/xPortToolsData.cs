/*
 * Loads catalog and product data from XML files two directories above the current working
 * directory. Each call reads the file afresh and returns a new DataTable or, for products, a
 * DataSet that can hold several tables.
 */
using System.Data;

namespace CyviRix
{
    internal class xPortToolsData
    {

        public DataTable GetCatalog()
        {
            DataTable dtbl =  new DataTable();

            dtbl.ReadXml(@"..\..\Catalog.xml");
                    
            return dtbl;
        }

        public DataTable GetCatalogWithoutPhoto()
        {
            DataTable dtbl = new DataTable();

            dtbl.ReadXml(@"..\..\CatalogWithoutPhoto.xml");

            return dtbl;
        }

        public DataSet GetProductsInfo()
        {
            DataSet dtbl = new DataSet();

            dtbl.ReadXml(@"..\..\Products.xml");

            return dtbl;
        }
    }
}
