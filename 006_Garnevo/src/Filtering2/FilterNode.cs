/*
 * Presents an AddressBookGroup as a DataTypeBase filter node. Name reads and writes the group's
 * name, and Count and GetRecords expand each entry of the group through its Children. Record and
 * type checks return true, and validation reports no errors.
 */
using ContactsUi;
using AddressBook;
using Themes;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;

namespace Filtering2
{
	/// <remarks>
	/// Transition class that allows all the other stuff to remain unchanged.
	/// </remarks>
	internal class FilterNode : DataTypeBase, IDataErrorInfo
	{
		private ContactsViewModel contacts;
		private Dictionary<ContactItemViewModel,bool> selection=new Dictionary<ContactItemViewModel,bool>();
		/// <summary>
		/// This backs Name, Count and GetRecords, and starts as a new group so Name can be set
		/// before SetParent is called.
		/// </summary>
		private AddressBookGroup group=new AddressBookGroup();

		public FilterNode(ContactsViewModel contactsViewModel,string name)
		{
			this.contacts=contactsViewModel;
			// The name is written into the current group, so a later SetParent replaces it with
			// the new group's name.
			this.Name=name;
		}
		public FilterNode(ContactsViewModel contactsViewModel,string name,IEnumerable<ContactItemViewModel> source)
			:this(contactsViewModel,name)
		{
			AddRange(source);
		}
		public FilterNode(ContactsViewModel contactsViewModel,AddressBookGroup parentGroup,IEnumerable<ContactItemViewModel> source)
			:this(contactsViewModel,parentGroup.Name)		
		{
			// The expansion of parentGroup is copied into this node's own group; parentGroup only
			// supplies the name.
			this.GetParent().AddRange(parentGroup.Expand(f=>f.Children));
			AddRange(source);
		}

		public AddressBookGroup GetParent()
		{
			return this.group;
		}
		public void SetParent(AddressBookGroup value)
		{
			this.group=value;
		}
		
		public override string Name
		{
			get { return this.group.Name; }
			set { this.group.Name=value; }
		}
		public override int Count
		{
			// The whole tree is walked on each read, so this matches the number of items
			// GetRecords returns.
			get { return this.group.SelectMany(f=>f.Expand(d=>d.Children)).Count(); }
		}
		public override ThemeKind Type
		{
			get { return default(ThemeKind); }
		}
		public override bool IsBuiltIn
		{
			get { return true; }
		}
		
		public override IEnumerable<ContactItemViewModel> GetRecords()
		{
			// ToList takes a snapshot, so the returned list does not follow later changes to the
			// group.
			return this.group.SelectMany(f=>f.Expand(d=>d.Children)).ToList();
		}
		
		#region IDataErrorInfo
		
		public string Error
		{
			// For IDataErrorInfo, null means no error, so this node never shows validation errors.
			get { return null; }
		}
		
		public string this[string columnName]
		{
			get { return null; }
		}
		
		public void Attach(FilterNode node)
		{
		}
		#endregion

		public override bool ContainsRecord(ContactItemViewModel record)
		{
			// Every record counts as contained in this node.
			return true;
		}
		
		public override void LoadRecords(IEnumerable<ContactItemViewModel> source)
		{
		}

		private bool AcceptsType(DataTypeBase other)
		{
			return true;
		}

		private bool AcceptsRecord(ContactItemViewModel record)
		{
			return true;
		}		
		
	}
}
