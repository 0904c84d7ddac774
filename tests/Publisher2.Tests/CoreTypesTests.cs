using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using App.Expressions;
using App.Links2;
using App.UriLinks;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using ___codefort;
using Xunit;

namespace Publisher2.Tests
{
    public class CoreTypesTests
    {
        private class Progress : NotifyPropertyBase
        {
            public static readonly PropertyChangedEventArgs StateArgs = CreateChangedArgsFor<Progress>(x => x.State);
            public static readonly PropertyChangedEventArgs IsRunningArgs = CreateChangedArgsFor<Progress>(x => x.IsRunning);
            public readonly List<string> Hooked = new List<string>();
            private int state;
            private string status;

            public int State
            {
                get { return state; }
                set { SetProperty(ref state, value, StateArgs, IsRunningArgs); }
            }

            public bool IsRunning
            {
                get { return state > 0; }
            }

            public string Status
            {
                get { return status; }
                set { SetProperty(ref status, value); }
            }

            protected override void onPropertyChanged(PropertyChangedEventArgs e)
            {
                Hooked.Add(e.PropertyName);
                base.onPropertyChanged(e);
            }
        }

        private class Settings : DataSchemaBase
        {
            public bool LockTitle;
            public readonly List<string> Applied = new List<string>();

            public StringDataProperty Title
            {
                get { return GetProperty<StringDataProperty>("title"); }
            }

            public IntDataProperty Count
            {
                get { return GetProperty<IntDataProperty>("count"); }
            }

            protected override SchemaStoreBase CreateDefaultData()
            {
                return new global::SchemaStoreDocument();
            }

            protected override bool OnManagedPropertyChanging(IDataProperty property)
            {
                return !(LockTitle && property == Title);
            }

            protected override bool ValidatePropertySet(IDataProperty property)
            {
                Applied.Add(((IFileProperty)property).Name);
                return true;
            }
        }

        [Fact]
        public void ChangesAreRaisedUnderThePropertyNames()
        {
            var model = new Progress();
            var heard = new List<string>();
            model.PropertyChanged += (sender, e) => heard.Add(e.PropertyName);

            model.State = 2;
            model.State = 2;
            model.Status = "busy";

            Assert.Equal(new[] { "State", "IsRunning", "Status" }, heard);
            Assert.Equal(heard, model.Hooked);
        }

        [Fact]
        public void LinkActionKeepsItsConcreteTypeThroughSaveAndLoad()
        {
            string file = Path.Combine(ExeRunner.NewFolder(), "link.xml");

            SerializationHelper.Save<LinkActionBase>(new UriLinkAction("http://example.org/page"), file);
            LinkActionBase loaded = SerializationHelper.Load<LinkActionBase>(file);

            Assert.Equal("http://example.org/page", Assert.IsType<UriLinkAction>(loaded).Uri);
            Assert.ThrowsAny<ReflectionSerializationException>(() =>
                SerializationHelper.Deserialize<LinkActionBase>(File.ReadAllText(file).Replace("App.UriLinks.UriLinkAction", "App.UriLinks.Missing")));
        }

        [Fact]
        public void SchemaValuesSurviveSaveAndLoad()
        {
            var schema = new Settings();
            schema.Title.Value = "Atlas";
            schema.Count.Value = 3;
            string file = Path.Combine(ExeRunner.NewFolder(), "settings.xml");

            SerializationHelper.Save(schema.Export(), file);
            var loaded = new Settings();
            loaded.Import(SerializationHelper.Load<global::SchemaStoreDocument>(file));

            Assert.Equal("Atlas", loaded.Title.Value);
            Assert.Equal(3, loaded.Count.Value);
            Assert.True(loaded.Title.IsOverridden());
            Assert.Empty(loaded.Applied);
        }

        [Fact]
        public void RefusedChangeKeepsTheValueAndDefaultsYieldToSetValues()
        {
            var schema = new Settings();
            var changes = new List<object>();
            schema.Title.AddValueChangedHandler((sender, e) => changes.Add(e.GetNewValue()));

            schema.Title.Value = "One";
            schema.LockTitle = true;
            schema.Title.Value = "Two";
            schema.Title.ResetToDefault(true);

            Assert.Equal("One", schema.Title.Value);
            Assert.True(schema.Title.IsOverridden());
            Assert.Equal(new object[] { "One" }, changes);
            Assert.Equal(new[] { "title" }, schema.Applied);

            IntDataProperty count = schema.Count;
            count.SetDefaultValue(5);
            count.SetUnlessOverridden(6);
            Assert.Equal(6, count.Value);
            count.Value = 7;
            count.SetUnlessOverridden(8);
            count.SetDefaultValue(9);
            Assert.Equal(7, count.Value);
            count.ResetToDefault(true);
            Assert.Equal(9, count.Value);
        }
    }
}
