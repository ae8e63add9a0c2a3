/*
 * Options for exporting node information, sent as a data contract so that every setting marked
 * DataMember is serialized.
 */
using System.Runtime.Serialization;

namespace OpenTDv63
{
    //classes used for data in/out and parameter sending:
    [DataContract]
    public class ExportNodeInfoOptionsData
    {
        //enums:
        public enum Destinations { SCREEN, FILE, LIST }
        public enum Locations { WCS, UCS, NO_LOCATIONS }
        public enum Datasets { CURRENT, ALL, NO_DATASETS }

        //constructors:
        public ExportNodeInfoOptionsData()
        {
            // Defaults: output to a LIST, world coordinates (WCS), current dataset only, surface
            // area included, comments and measure locations left out.
            OutputDestination = Destinations.LIST;
            // The default filename has no directory part and is cast to RootedPathname.
            Filename = (Utility.RootedPathname)"nodeinfo.txt";
            OutputLocation = Locations.WCS;
            OutputPostProcessedData = Datasets.CURRENT;
            OutputSurfaceArea = true;
            OutputComments = false;
            // Format starts empty rather than null.
            Format = string.Empty;
            OutputMeasureLocation = false;
        }

        //data:
        [DataMember]
        public Destinations OutputDestination { get; set; }
        [DataMember]
        public Utility.RootedPathname Filename { get; set; }
        [DataMember]
        public Locations OutputLocation { get; set; }
        [DataMember]
        public Datasets OutputPostProcessedData { get; set; }
        [DataMember]
        public bool OutputSurfaceArea { get; set; }
        [DataMember]
        public bool OutputComments { get; set; }
        [DataMember]
        public string Format { get; set; }
        [DataMember]
        public bool OutputMeasureLocation { get; set; }
    }
}
