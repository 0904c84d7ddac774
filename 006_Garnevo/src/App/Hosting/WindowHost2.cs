/*
 * A TreeNode subtype that hands the icon catalog, schema node, parent and style tree view model
 * straight to the TreeNode base constructor, and also declares its own page preloader and schema
 * node fields and a disposal override.
 */
using System;
using App.Core3;
using App.Data;
using App.Threading;

namespace App.Hosting
{
	internal class WindowHost2 : TreeNode
	{
		private readonly PagePreloader preloader;
		private DataSchemaNode schemaNode;

		public WindowHost2(IconStyles.IconCatalog iconCatalog, DataSchemaNode styleItem, TreeNode parent, StyleTreeEditor.StyleTreeViewModel factory)
			: base(iconCatalog, styleItem, parent, factory)
		{
		}

		private void OnPreloaderChanged(object sender, EventArgs e)
		{
		}

		private void UpdateSchema()
		{
		}

		protected override void onDispose(bool disposing)
		{
		}
	}
}
