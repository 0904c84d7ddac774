/*
 * Builds export text from a publication schema; RenderPage's type argument T must be a
 * SchemaElement and can't be inferred from the arguments, so callers name it.
 */
using System;
using System.Collections.Generic;

namespace App.Export
{
internal interface IPageExporter
{
	string ExportTitle(BookPublisher.Schemas.PublicationSchema schema);
	string BuildArchiveName(IEnumerable<Tuple<string, long>> downloadFileInfos);
	string RenderPage<T>(BookPublisher.Schemas.PublicationSchema schema, Garnevo.Publisher2.Data.Model.Schemas.Types.BookPage page)
		where T : SchemaElements.SchemaElement;
}
}
