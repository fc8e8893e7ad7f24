/*
 * Defines an internal class that declares no fields, properties or methods.
 */
namespace GenerarTXTEspecial
{
    class ReporteColumnasSKU
    {
    }
}
