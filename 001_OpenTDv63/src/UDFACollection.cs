/*
 * Adds the Thermal Desktop operations to a Fortran array collection. Update validates every array
 * first, so an invalid list is never sent. The result of the set call is then passed to
 * ThermalDesktop.CheckStatus. CreateIn creates the collection in Thermal Desktop, takes its handle
 * and proxy, and then runs Update.
 */
using System.Text;


namespace OpenTDv63
{    
    public class UDFACollection : RcLogicUDFACollectionData
    {
        public override void Update()
        {
            Validate();

            ThermalDesktop.CheckStatus(TdProxy.SetRcLogicUDFACollection(this));
        }

        public override void CreateIn(ThermalDesktop td)
        {
            UDFACollection x = td.CreateUDFACollection();
            Handle = x.Handle;
            // The proxy must be attached before Update, which calls SetRcLogicUDFACollection
            // through it.
            setTdProxy(td.TdProxy);
            Update();
        }

        private void Validate()
        {
            // Every array is checked, not only the first failing one. All messages are gathered
            // into a single exception, one line per invalid array. An empty list passes.
            StringBuilder sb = new StringBuilder();
            bool bIsValid = true;
            foreach(UDFA u in FortranArrays)
            {
                try
                {
                    u.Validate();
                }
                catch(OpenTDException e)
                {
                    bIsValid = false;
                    sb.AppendFormat("UDFA '{0}' is invalid: {1}\n", u.Name, e.Message);
                }
            }

            if (bIsValid == false)
            {
                throw new OpenTDException(string.Format("Fortran array list is invalid:\n{0}", sb.ToString()));
            }
        }

        public UDFACollection()
        {
            
        }
    }
}
