using System;

namespace Generador.Excepciones
{
    /// <summary>
    /// Thrown when no valid agreement number is obtained, for example after a failed agreement
    /// registration.
    /// </summary>
    public class ErrorDeAltaConvenio : System.Exception
    {
        //Excepción lanzada cuando una funcion no devuelve ningun número
        //de convenio válido, puede ser porque no se realizó correctamente
        //el alta del convenio
        public ErrorDeAltaConvenio(string msg)
            : base(msg)
        {
        }
    }
}
