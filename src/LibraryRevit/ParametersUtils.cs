using Autodesk.Revit.DB;

namespace LibraryRevit
{
    public class ParametersUtils
    {
        /// <summary>
        /// The value shown beside a parameter's name: the text of a text parameter, Revit's display
        /// string of a number or an element id, and empty where the parameter has no value.
        /// </summary>
        public static string ReturStringValueOfParameter(Parameter parameter)
        {
            string value = parameter.StorageType == StorageType.String ? parameter.AsString() : parameter.AsValueString();
            return value ?? string.Empty;
        }
    }
}
