/*
 * Address-book store: reads all entries, or entries by Guid, group or name; reads all groups or
 * one by name; adds records and groups; takes whole sequences through SetRecords and SetGroups;
 * and offers Clear and Save.
 */
using System;
using System.Collections.Generic;
using Records;
using AddressBook;

namespace App.Records
{
internal interface IRecordStore
{
IEnumerable<AddressBookEntry> GetAll();
AddressBookEntry GetById(Guid id);
IEnumerable<AddressBookEntry> Find(AddressBookGroup group);
IEnumerable<AddressBookGroup> GetGroups();
AddressBookGroup GetGroup(string name);
IEnumerable<AddressBookEntry> FindByName(string name);
AddressBookEntry AddRecord(string name, string address);
void SetRecords(IEnumerable<AddressBookEntry> records);
AddressBookGroup AddGroup(string name);
void SetGroups(IEnumerable<AddressBookGroup> groups);
void Clear();
void Save();
}
}
