/*
 * Turns one Currency, or a sequence of e-commerce Item values, into a single string each.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types.ECommerce;
using Garnevo.Publisher2.Projects.ProjectData.ECommerce;
using System.Collections.Generic;

namespace ECommerceExport;

internal interface IECommerceExporter
{
	string FormatCurrency(Currency p0);
	string FormatProducts(IEnumerable<Item> products);
}
