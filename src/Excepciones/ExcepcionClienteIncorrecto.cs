using System;

namespace Generador.Excepciones
{
    /// <summary>
    /// Thrown when a client code fails the validation rules.
    /// </summary>
    public class ExcepcionClienteIncorrecto : System.Exception
    {
        //Excepcion que se lanza cuando el código de cliente no sigue las 
        //reglas de validación
        public ExcepcionClienteIncorrecto(string msg)
            : base(msg)
        {

        }
    }
}
