using System.Runtime.Serialization;
using OpenTDv63.Internal.Communication;

namespace OpenTDv63
{
    /// <summary>
    /// Base class for all objects containing a TdProxy object.
    /// </summary>
    /// <remarks>All subclasses implement the IUpdatable interface (synching local objects to remote and/or remote objects to local).</remarks>
    [DataContract]
    public abstract class OpenTDObject : IUpdatable, IReassignable
    {
        /// <summary>
        /// Stays null until setTdProxy, SetFrom or UpdateIn assigns it. Subclass Update and
        /// UpdateFromTD calls go through it, so they need it set first.
        /// </summary>
        protected ITdCommander TdProxy;

        /// <summary>
        /// Send the data to Thermal Desktop.
        /// </summary>
        public abstract void Update();

        /// <summary>
        /// Receive the data from Thermal Desktop.
        /// </summary>
        public abstract void UpdateFromTD();

        /// <summary>
        /// Create an instance of the object in the current instantiation of Thermal Desktop (created by other operations, or constructor subclasses).
        /// </summary>
        public abstract void CreateIn(ThermalDesktop td);


        public OpenTDObject()
        {
            TdProxy = null;
        }

        /// <summary>
        /// Shallow copy of proxy.
        /// </summary>
        public void SetFrom(OpenTDObject x)
        {
            // x must not be null. Both objects then share the same commander instance.
            TdProxy = x.TdProxy;
        }

        public void UpdateIn(ThermalDesktop td)
        {
            // The proxy must be assigned before Update, because Update sends through it.
            setTdProxy(td.TdProxy);
            Update();
        }

        internal ITdCommander getTdProxy()
        {
            return this.TdProxy;
        }

        internal void setTdProxy(ITdCommander _TdProxy)
        {
            this.TdProxy = _TdProxy;
        }
        
    }
}
