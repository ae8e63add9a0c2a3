using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace OpenTDv63.Utility
{
    public class PropertyMap
    {
        public PropertyInfo SourceProperty { get; set; }
        public PropertyInfo TargetProperty { get; set; }

        public override string ToString()
        {
            return string.Format("{0} => {1}", SourceProperty.ToString(), TargetProperty.ToString());
        }
    }

    public static class ObjectMapper
    {
        /// <summary>
        /// get all properties which exist on both source and target
        /// </summary>
        public static IList<PropertyMap> GetMatchingProperties(Type sourceType, Type targetType)
        {
            // get properties of the source object type
            var sourceProperties = sourceType.GetProperties();

            // get properties of the target object type
            var targetProperties = targetType.GetProperties();

            // return only the properties that exist on both (matching by NAME and TYPE)
            return sourceProperties.SelectMany(s => targetProperties, (s, t) => new
            {
                s,
                t
            }).Where(a => a.s.Name == a.t.Name && a.s.CanRead == true && a.t.CanWrite == true && a.s.PropertyType == a.t.PropertyType).Select(a => new PropertyMap
            {
                SourceProperty = a.s,
                TargetProperty = a.t
            }).ToList();
        }

        /// <summary>
        /// source and target must not be null. The matching uses runtime types, not declared types.
        /// </summary>
        public static void CopyProperties(object source, object target)
        {
            // get the type of each object
            var sourceType = source.GetType();
            var targetType = target.GetType();

            IList<PropertyMap> matchingProperties = GetMatchingProperties(sourceType, targetType);

            // loop through each matching property and copy the value from the source to the target
            for (var i = 0; i < matchingProperties.Count; i++)
            {
                // The copy order follows GetProperties, which has no guaranteed order, so setters
                // must not depend on each other.
                PropertyMap currentMap = matchingProperties[i];

                // get the value of the source property
                var value = currentMap.SourceProperty.GetValue(source, null);

                // assign the value to the target property
                currentMap.TargetProperty.SetValue(target, value, null);
            }
        }
    }
}
