using System;

namespace Generador.Excepciones
{
    /// <summary>
    /// Thrown when a row cannot be written to the audit table.
    /// </summary>
    public class ExcepcionErrorDeRegistro : System.Exception
    {
        //Excepcion que se lanza cuando no se peude realizar la carga
        //en la tabla de Auditoria
        public ExcepcionErrorDeRegistro(string msg)
            : base(msg)
        {

        }
    }
}
