/*
 * Three parameter value kinds: text, double and airflow.
 */
namespace Bridania.Revit.AddIn.V5.Helpers;

public enum CommonParameterType
{
    Text,
    Double,
    Airflow
}
