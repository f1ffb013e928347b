using System;

namespace Generador.Excepciones
{
    /// <summary>
    /// Thrown when a client code cannot be written to the configured file, for example because of
    /// permissions or a wrong destination.
    /// </summary>
    public class ExcepcionDeEscritura : System.Exception
    {
        //Excepcion que se lanza cuando un código de cliente 
        //no se puede escribir en el archivo configurado correctamente.
        //Puede deberse a permisos de escritura o a un destino erroneo
        public ExcepcionDeEscritura(string msg)
            : base(msg)
        {

        }
    }
}
