using System.Collections.Generic;
using System.Linq;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// A data target of the publication preview (the book's pages, its download files, a page's
    /// sounds): it keeps the order of the pages as the preview has them and the last data block it
    /// was given. The preview itself is not part of this program.
    /// </summary>
    internal class SoundArray : IFlashCallable
    {
        private const string SetDataFunction = "SetData";
        private readonly List<int> pageNumbers = new List<int>();
        private readonly string target;

        public SoundArray()
            : this(string.Empty)
        {
        }

        public SoundArray(string target)
        {
            this.target = target;
        }

        /// <summary>The last data block set by a SetDataCall.</summary>
        public string Data { get; private set; }

        public IEnumerable<int> PageNumbers
        {
            get { return pageNumbers; }
        }

        public string SoundPath { get; private set; }
        public double Volume { get; private set; }

        public string GetTarget()
        {
            return target;
        }

        public string GetFunctionName()
        {
            return SetDataFunction;
        }

        /// <summary>
        /// Puts the page before the page of the given number, or last when there is no such page.
        /// </summary>
        public bool InsertPage(PageData page, int beforePageNumber)
        {
            pageNumbers.Remove(page.PageNumber);
            int index = pageNumbers.IndexOf(beforePageNumber);
            if (index < 0)
                pageNumbers.Add(page.PageNumber);
            else
                pageNumbers.Insert(index, page.PageNumber);
            return true;
        }

        /// <summary>
        /// Takes the pages out; the preview accepts the call whether or not it was shown them.
        /// </summary>
        public bool RemovePages(IEnumerable<int> numbers)
        {
            foreach (int number in numbers.ToList())
                pageNumbers.Remove(number);
            return true;
        }

        /// <summary>
        /// Moves the pages, in their order, before the page of the given number (last for -1);
        /// true when the order changed.
        /// </summary>
        public bool MovePages(IList<int> numbers, int beforePageNumber)
        {
            List<int> before = pageNumbers.ToList();
            List<int> moved = numbers.Where(pageNumbers.Contains).ToList();
            pageNumbers.RemoveAll(moved.Contains);
            int index = pageNumbers.IndexOf(beforePageNumber);
            pageNumbers.InsertRange(index < 0 ? pageNumbers.Count : index, moved);
            return !before.SequenceEqual(pageNumbers);
        }

        public void Assign(string soundPath, double volume)
        {
            SoundPath = soundPath;
            Volume = volume;
        }

        bool IFlashCallable.CallFunction(object call)
        {
            SetDataCall setData = call as SetDataCall;
            if (setData == null || setData.Target != target || setData.FunctionName != SetDataFunction)
                return false;
            Data = setData.Data;
            return true;
        }
    }

    /// <summary>
    /// The preview's side of a page: the values of the page's properties (per page number, and
    /// shared by all pages), and the calls made to it. An element made for sounds takes only sound
    /// properties.
    /// </summary>
    internal class SoundArrayElement : IFlashCallable
    {
        private readonly Dictionary<int, Dictionary<string, object>> pageValues = new Dictionary<int, Dictionary<string, object>>();
        private readonly Dictionary<string, object> sharedValues = new Dictionary<string, object>();
        private readonly HashSet<string> overriddenNames = new HashSet<string>();
        private readonly BookPage page;
        private readonly bool soundsOnly;
        private bool suppressNotifications;

        public SoundArrayElement()
            : this(null, false)
        {
        }

        public SoundArrayElement(BookPage page, bool soundsOnly)
        {
            this.page = page;
            this.soundsOnly = soundsOnly;
        }

        /// <summary>The last call made to the element.</summary>
        public object LastCall { get; private set; }

        public bool GetSuppressNotifications()
        {
            return suppressNotifications;
        }

        public void SetSuppressNotifications(bool value)
        {
            suppressNotifications = value;
        }

        /// <summary>The names of the properties the element holds per page.</summary>
        public IEnumerable<string> GetPropertyNames()
        {
            return pageValues.Values.SelectMany(values => values.Keys).Distinct().ToList();
        }

        /// <summary>The names whose values the element fixes, so a page may not change them.</summary>
        public IEnumerable<string> GetOverriddenPropertyNames()
        {
            return overriddenNames;
        }

        public IEnumerable<IDataProperty> SelectProperties(IEnumerable<IDataProperty> properties)
        {
            List<string> names = GetPropertyNames().ToList();
            return properties.Where(property => names.Contains(((IFileProperty)property).Name)).ToList();
        }

        public PageData CreatePageData(IEnumerable<IDataProperty> properties)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(sharedValues);
            foreach (IDataProperty property in properties)
                values[((IFileProperty)property).Name] = property.GetValue();
            return new PageData(page != null ? page.PageNumber : 0, values);
        }

        public bool SetPropertyValue(IDataProperty property, int pageNumber)
        {
            if (soundsOnly && !(property is Garnevo.Publisher2.Data.Model.DataPropertyTypes.SoundFileDataProperty))
                return false;

            Dictionary<string, object> values;
            if (!pageValues.TryGetValue(pageNumber, out values))
                pageValues[pageNumber] = values = new Dictionary<string, object>();
            values[((IFileProperty)property).Name] = property.GetValue();
            return true;
        }

        public bool SetSharedPropertyValue(IDataProperty property)
        {
            sharedValues[((IFileProperty)property).Name] = property.GetValue();
            return true;
        }

        public bool CallFunction(object call)
        {
            LastCall = call;
            return true;
        }
    }

    /// <summary>
    /// A page's sound list and sound element, set up together.
    /// </summary>
    internal class SoundArrayPair
    {
        public SoundArrayPair(SoundArray array, SoundArrayElement element)
        {
            Array = array;
            Element = element;
        }

        public SoundArray Array { get; private set; }
        public SoundArrayElement Element { get; private set; }

        public void Assign(string soundPath, double volume)
        {
            Array.Assign(soundPath, volume);
        }
    }
}
