/*
 * Converts a skin into a properties XML file filled from a data source. Convert evaluates the
 * skin's phrase logic and turns every stored entry into a template item. It then binds selected
 * items to the data source's items table, choices table and value source setting, along with the
 * given file sizes. Finally it builds the output from the parser's root XML and the items and
 * saves it to the options' properties path. ConversionOptions carries that path, the file size
 * list, and switches for the external properties file and the choice binding.
 */
namespace ___codefort
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    internal partial class SkinConverter : ConverterBase, IConverter
    {
        #region PublicClasses

        public partial class ConversionOptions
        {
            /// <summary>
            /// The file size list starts empty, so Convert binds an empty list unless entries are
            /// added first.
            /// </summary>
            public ConversionOptions(string propertiesFilePath)
            {
                this.propertiesFilePath = propertiesFilePath;
                this.fileSizes = new List<Tuple<string, long>>();
            }
        }

        #endregion

        #region ClassLifetime

        public SkinConverter(string externalPropsBaseUri, Logger logger = null)
            : base(logger)
        {
            this.externalPropsBaseUri = externalPropsBaseUri;
        }

        #endregion

        #region PublicMethods

        public void Convert(SkinInfo skinInfo, DataSource dataSource, ConversionOptions tuning)
        {
            base.ParseAndEvaluatePhraseLogic(skinInfo);

            List<TemplateItem> allEntryData = base.GetParserApp().GetDataStore().ReadEntries()
                .Select<PhraseStore.Entry, TemplateItem>(base.GetEntryFactory().CreateItem)
                .ToList();

            // The external properties builder gets the full item list and the XML loaded from
            // externalPropsCommentPath, passed in as text.
            if (tuning.wantsExternalPropsFile)
            {
                TemplateBuilder re;
                re = new TemplateBuilder(base.GetEntryFactory());
                re.DefineExternalPropsFile(tuning.externalPropsFilePropName);
                TemplateBuilder code;
                XElement textToWrite = XElement.Load(tuning.externalPropsCommentPath);
                code = re;
                code.AddExternalPropsFileContents(allEntryData, textToWrite.ToString());
            }

            // Only items that pass both filters, being used in the parent data source and atomic,
            // are bound to the items table. The description item is added to that set even if it
            // fails them, and Union drops it if it is already present.
            IEnumerable<TemplateItem> usedItems = ConverterBase.SelectItems(allEntryData, base.IsUsedInParentDataSource, ConverterBase.IsAtomic);

            // The casts require FindItem to return the expected item kind; any other kind throws
            // InvalidCastException.
            ValueItem packDescription = (ValueItem)ConverterBase.FindItem(allEntryData, IsDescriptionItem);
            this.sourceBinder.BindItems(dataSource.ItemsTable, usedItems.Union<TemplateItem>(new ValueItem[] { packDescription }));

            GroupItem fileSizesItem = (GroupItem)ConverterBase.FindItem(allEntryData, IsFileSizesItem);
            this.sourceBinder.BindFileSizes(fileSizesItem, tuning.fileSizes, this);

            GroupItem groupMemberChoices = (GroupItem)ConverterBase.FindItem(allEntryData, IsGroupItem);
            // The group gains one extra child, created by name, before it is bound, so the group
            // binding includes that child.
            groupMemberChoices.AddChild(this.CreateItemByName(StringDecoder.Decode("[ZY^JSKi^SJZ")));
            this.sourceBinder.BindGroup(dataSource.ItemsTable, groupMemberChoices, this);

            ValueItem valueSourceItem = (ValueItem)ConverterBase.FindItem(allEntryData, IsValueSourceItem);
            this.sourceBinder.BindValueSource(dataSource.Settings.ValueSource, valueSourceItem, this);

            // When skipChoices is true the choices table is left unbound and the two choice items
            // are never looked up.
            if (!tuning.skipChoices)
            {
                ValueItem firstChoice = (ValueItem)ConverterBase.FindItem(allEntryData, IsFirstChoiceItem);
                ValueItem secondChoice = (ValueItem)ConverterBase.FindItem(allEntryData, IsSecondChoiceItem);
                this.sourceBinder.BindChoices(dataSource.ChoicesTable, firstChoice, secondChoice, this);
            }

            // The output is built from the full item list, not just the used items. XElement.Save
            // overwrites any existing file at the properties path.
            XElement completed = BuildCompletedXml(base.GetParserApp().GetRootXml(), allEntryData);
            completed.Save(tuning.propertiesFilePath);
        }
        #endregion
    }
}
