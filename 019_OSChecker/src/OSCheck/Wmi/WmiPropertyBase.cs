/*
 * Lazily fetches one WMI property value and caches it, together with any ManagementException
 * raised while fetching. The first read of either Value or IsFaulted runs the query. Subclasses
 * choose between class enumeration and a direct object path, and they extract the value from the
 * chosen object.
 */
using System.Management;

namespace OSChecker.OSCheck.Wmi
{
    public abstract class WmiPropertyBase<T>
    {
        private T m_CachedValue;
        private bool m_ValueRetrieved;

        protected abstract bool useClass { get; }
        protected abstract string generateManagementPath();
        protected abstract T getValueFromObject(ManagementObject mngmt);

        public T Value
        {
            get
            {
                retrieveValueIfNeeded();
                return m_CachedValue;
            }
        }

        public ManagementException Fault { get; private set; }

        public bool IsFaulted
        {
            get
            {
                retrieveValueIfNeeded();
                return Fault != null;
            }
        }

        protected virtual bool canUseInstance(ManagementObject instance)
        {
            return true;
        }

        private void retrieveValueIfNeeded()
        {
            if (m_ValueRetrieved)
                return;

            T value;
            ManagementObject mngmt = null;
            // Only ManagementException is caught. Any other exception propagates with
            // m_ValueRetrieved still false, so the next access queries again.
            try
            {
                if (useClass)
                {
                    var mngmtClass = new ManagementClass(generateManagementPath());

                    foreach (ManagementObject instance in mngmtClass.GetInstances())
                    {
                        // Keeps the first instance that canUseInstance accepts and disposes every
                        // other one here. With the default override, the kept instance is the
                        // first one enumerated.
                        if (mngmt == null && canUseInstance(instance))
                            mngmt = instance;
                        else
                            instance.Dispose();
                    }

                    if (mngmt == null)
                        throw new ManagementException(string.Format("Suitable management object instance for property '{0}' was't found.", 
                            GetType().Name));
                }
                else
                {
                    // When useClass is false, the path names a single object, and Get loads its
                    // properties before the value is extracted.
                    mngmt = new ManagementObject(generateManagementPath());
                    mngmt.Get();
                }

                value = getValueFromObject(mngmt);
            }
            catch(ManagementException ex)
            {
                Fault = ex;
                // On a fault, Value reads default(T), such as null or 0, so IsFaulted is the only
                // reliable signal.
                value = default(T);
            }
            finally
            {
                if(mngmt != null)
                    mngmt.Dispose();
            }

            m_CachedValue = value;
            m_ValueRetrieved = true;
        }
    }
}
