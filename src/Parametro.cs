/*
 * Stores the program's settings in XML files under the cfg folder of the install directory.
 * convenios.xml lists the entries and names the current one in ConvenioActual, and each entry has
 * its own file, named after it, that holds its values. Every getter and setter of a setting
 * reloads its file from disk on each call. The per-entry ones first read ConvenioActual to find
 * their file, so a call to setConvenioActual redirects all of them, and the two-argument
 * existeConvenio relies on this by switching entries and restoring the previous one. The same
 * class also validates CUIT numbers with a mod-11 check digit kept in static fields, and writes a
 * checksum into a generated file using values read once from ebcdic.properties.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;

namespace Generador
{
    /// <summary>
    /// All members are static and no instance state exists. The only stored state is the CUIT
    /// working fields and the cached property table, and both are shared by every caller.
    /// </summary>
    class Parametro
    {
        #region Funciones
        /// <summary>
        /// Looks the name up in the list from getConvenios. Case is ignored under the current
        /// culture, but nothing is trimmed, so ' ABC' does not match 'ABC'. An empty list gives
        /// false, and an empty argument matches a placeholder entry that eliminarConvenio left
        /// blank.
        /// </summary>
        public static bool existeConvenio(string convenio)
        {
            string[] convenios = getConvenios();

            for (int i = 0; i < convenios.Length; i++)
            {
                if (convenios[i].Equals(convenio, StringComparison.CurrentCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Answers whether some listed entry has this Convenio number and this ModeloFactura. The
        /// values are compared as numbers, so '007' equals '7'. It works by making each entry
        /// current in turn, which rewrites convenios.xml once per entry.
        /// </summary>
        public static bool existeConvenio(string convenio, string modelo)
        {
            // Saved first so that each exit below can restore it. Without this, the last entry
            // tried would stay current for the rest of the program.
            string convenioActual = getConvenioActual();
            string[] convenios = getConvenios();

            try
            {
                for (int i = 0; i < convenios.Length; i++)
                {
                    // Blank names are skipped. Made current, a blank name would send the getters
                    // to a file named only '.xml' under cfg.
                    if (!convenios[i].Trim().Equals(""))
                    {
                        // This must happen before the reads below, because getNroConvenio and
                        // getModeloFactura find their file through ConvenioActual on disk and take
                        // no entry argument.
                        setConvenioActual(convenios[i]);

                        // Convenio and ModeloFactura must hold numbers. Otherwise long.Parse throws,
                        // and the catch below puts the previous agreement back before rethrowing.
                        if (long.Parse(getNroConvenio()) == long.Parse(convenio) && long.Parse(getModeloFactura()) == long.Parse(modelo))
                        {
                            // Restored before returning, so the caller sees the same current entry
                            // as before the search.
                            setConvenioActual(convenioActual);
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                setConvenioActual(convenioActual);
                throw;
            }

            // Reached when no entry matched or the list held only blanks. In the second case no
            // number is ever parsed, so a non-numeric argument returns false instead of throwing.
            setConvenioActual(convenioActual);
            return false;
        }

        #region Paramentros Validacion Formulario
        /// <summary>
        ///  Esta funcion valida el Cuit que se esta ingresando, tanto sea CUIT,CUIL o CDI (personal, corporativo o extranjero)
        /// </summary>
        /// <returns></returns>
        public static bool validarCUIT(string cuit)
        {
            // The input is split at its first and last dash. The prefix is the first two
            // characters of the string, the body lies between the dashes and the check digit is
            // the single character after the last dash, as in 23-1-9.
            string xy;
            string dni;
            string strDigito;
            // With fewer than two dashes IndexOf and LastIndexOf agree and the number is refused,
            // because the Substring calls below would throw outside the try block.
            int guion2 = cuit.LastIndexOf("-");
            if (cuit.IndexOf("-") == guion2)
                return false;

            // Dependiendo del xy es la cantidad de numeros del dni
            xy = cuit.Substring(0, 2);

            // dni 
            dni = cuit.Substring(cuit.IndexOf("-")+ 1, (guion2 - cuit.IndexOf("-")-1));

            // Digito
            strDigito = cuit.Substring(guion2 + 1);

            // The body may have at most eight characters, because calcular places the prefix eight
            // decimal places above it and a ninth digit would run into the prefix. An empty body
            // passes this test and is refused when Int32.Parse fails below.
            if (xy.Length != 2 || dni.Length > 8)
                return false;

            // validar el digito
            if (strDigito.Length != 1)
                return false;

            int digito;

            // Any part that is not a number ends in false instead of an exception. This includes a
            // body that still holds a third dash, such as 12-34 in 20-12-34-5.
            try
            {
                // These assignments feed calcular through the static fields and not through
                // arguments, so they must be made before calcular runs.
                xyStc = Int32.Parse(xy);
                dniStc = Int32.Parse(dni);

                digito = Int32.Parse(strDigito);
            }
            catch(Exception)
            {
                return false;
            }

            // Only these prefixes are accepted. The 10-case in calcular only ever produces 23 or
            // 33, which are on the list, or leaves digitoStc at 10, which no typed digit matches.
            if (xyStc != 20 && xyStc != 23 && xyStc != 24 && xyStc != 27 && xyStc != 30 && xyStc != 33 && xyStc != 34)
                return false;

            // Fills digitoStc and may replace xyStc with 23 or 33. For 20-12345678-6 the weighted
            // sum is 148; 148 % 11 = 5 and 11 - 5 = 6, so digitoStc becomes 6 and the prefix stays
            // 20.
            calcular();

            // The prefix is compared with the typed text again because calcular may have replaced
            // xyStc. For 20-1-9 the first pass gives 10, the prefix moves to 23 and the digit
            // becomes 9. So 20-1-9 is refused and 23-1-9 is accepted.
            if ((digitoStc == digito) && xyStc == Int32.Parse(xy))
                return true;

            return false;

        }

        // Clave del cliente 
        private static int dniStc;
        /// <summary>
        /// With dniStc, these fields carry the parsed prefix, the body and the computed digit
        /// between validarCUIT and calcular. They are static, so every caller shares them, and
        /// calcular overwrites xyStc when it changes the prefix.
        /// </summary>
        private static int xyStc;

        /// <summary>
        /// After calcular this holds 0 to 10. It holds 10 only when the prefix is 33 and the sum
        /// still leaves 10, a value no single typed digit can equal.
        /// </summary>
        static int digitoStc;

        /// <summary>
        /// Computes the check digit from xyStc and dniStc. Each digit of the combined ten-digit
        /// number, read from the right, is multiplied by a weight that runs 2 to 7 and then starts
        /// again at 2, and the products are summed. The recursion makes at most three passes,
        /// because a prefix moved to 23 can only move on to 33, where it stops.
        /// </summary>
        private static void calcular()
        {
            long aux, division;
            long resultado = 0;
            int multiplicador = 2;

            // primero concatenamos el xy y el dni
            aux = (xyStc * 100000000L) + dniStc;

            // Ten passes cover the two prefix digits and up to eight body digits; a shorter body
            // leaves zeros that add nothing. For 2012345678 the sum is 8×2 + 7×3 + 6×4 + 5×5 + 4×6
            // + 3×7 + 2×2 + 1×3 + 0×4 + 2×5 = 148.
            for (int i = 0; i < 10; i++)
            {
                division = aux/10;

                // aux - division * 10 is the rightmost digit of aux, the same as aux % 10. The
                // next line then drops that digit from aux.
                resultado += (aux - division * 10) * multiplicador;

                aux = division;

                // el multiplicador se hace 7 vuelve a comenzar
                if (multiplicador < 7) multiplicador++; else multiplicador = 2;

            }

            // The remainder is 0..10, so this value is 1..11. A result of 11 becomes digit 0, and
            // 10 has no single digit and takes the prefix branch below, unless the prefix is
            // already 33: then digitoStc is left at 10 and the number does not validate.
            multiplicador = (int)(11 - resultado % 11);

            // CASO 1: el xy daba 10
            if (multiplicador == 10 && xyStc != 33)
            {
                // Prefixes 20, 24 and 27 move to 23. Any other prefix that reaches here (23, 30 or
                // 34) moves to 33, and the digit is computed again for the new prefix.
                if (xyStc == 20 || xyStc == 27 || xyStc == 24)
                    xyStc = 23;
                else
                    xyStc = 33;

                calcular(); // en caso de que cumpla la condicion, se llame esta funcion nuevamente
            }
            else
            {
                // CASO 2: el digito DID es 11
                if (multiplicador == 11) digitoStc = 0;
                else
                    digitoStc = multiplicador;
            }
        }
                
        #endregion

        /// <summary>
        /// Local clock date as eight digits: year, month and day, zero-padded.
        /// </summary>
        public static string getFechaActual()
        {
            return DateTime.Now.ToString("yyyyMMdd");
        }
        /// <summary>
        /// Local time of day as six digits on a 24-hour clock, for example 140509 for 14:05:09.
        /// </summary>
        public static string getHoraActual()
        {
            return DateTime.Now.ToString("HHmmss");
        }
        #region Set y Get Convenio

        /// <summary>
        /// Returns the inner text of every child of the first Convenios element of convenios.xml,
        /// in document order. A blank placeholder entry comes back as an empty string. The file is
        /// read again on every call.
        /// </summary>
        public static string[] getConvenios()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");

            // Throws if convenios.xml has no Convenios element.
            XmlNodeList node = xmlDoc.GetElementsByTagName("Convenios")[0].ChildNodes;

            string[] convenios = new string[node.Count];
            for (int i = 0; i < node.Count; i++)
            {
                convenios[i] = node[i].InnerText;
            }
            
            return convenios;
        }

        /// <summary>
        /// Adds a name to the Convenios list in convenios.xml. It does not check whether the name
        /// is already there.
        /// </summary>
        public static void addConvenio(string Convenio)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");

            // A deep clone of the last child gives the new entry the same element name and
            // attributes as the others. The list must therefore hold at least one child, and
            // eliminarConvenio keeps one by blanking the last entry instead of removing it.
            XmlNode node = xmlDoc.GetElementsByTagName("Convenios")[0].LastChild.CloneNode(true);
            // If the last entry is the blank placeholder, it is filled in place. Adding to a list
            // that holds only the placeholder therefore leaves one entry, not a blank entry
            // followed by the new name.
            if (!node.InnerText.Trim().Equals(""))
            {
                node.InnerText = Convenio;
                xmlDoc.GetElementsByTagName("Convenios")[0].AppendChild(node);
            }
            else
            {
                xmlDoc.GetElementsByTagName("Convenios")[0].LastChild.InnerText = Convenio;
            }

            // Only convenios.xml is written. The new entry's own file is not created here, and the
            // per-entry getters need that file once this entry is made current.
            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");
        }

        /// <summary>
        /// Removes a name from the list and deletes its settings file. The match is exact and
        /// case-sensitive, unlike the one-argument existeConvenio.
        /// </summary>
        public static void eliminarConvenio(string Convenio)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Convenios")[0].ChildNodes;

            // Counted from a separate load, before anything is removed. When the count is 1, the
            // match is blanked instead of removed, so the Convenios element keeps its last child.
            int nroConvenios = getConvenios().Length;

            for (int i = 0; i < node.Count; i++)
            {
                if (node[i].InnerText.Equals(Convenio))
                {
                    if (nroConvenios > 1)
                        node[i].ParentNode.RemoveChild(node[i]);
                    else
                        node[i].InnerText = "";
                }
            }

            // The list is saved before the settings file is deleted. File.Delete raises no error
            // when that file does not exist.
            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");

            // Eliminar el archivo de Configuración
            File.Delete(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + Convenio + ".xml");
        }

        /// <summary>
        /// Reads the first ConvenioActual element of convenios.xml. Every per-entry getter and
        /// setter calls this to build its path, so each one reads convenios.xml as well as the
        /// entry file. Whatever was last written here decides which file they touch.
        /// </summary>
        public static string getConvenioActual()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("ConvenioActual");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the Inputfile text of the current entry's file as stored, with no trimming. Like
        /// every getter of this kind, it throws if the file or the element is missing.
        /// </summary>
        public static string getArchivoDeEntrada()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Inputfile");
            
            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the Outputfile text of the current entry, which setArchivoDeSalida writes.
        /// </summary>
        public static string getArchivoDeSalida()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Outputfile");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns SecuenciaDiaria as a string, so a caller that needs a number must parse it.
        /// </summary>
        public static string getSecuenciaDiaria()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("SecuenciaDiaria");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the Proveedor text of the current entry, read fresh from disk.
        /// </summary>
        public static string getProveedor()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Proveedor");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the ModeloFactura text. existeConvenio parses it with long.Parse, so a
        /// non-numeric value here makes that search throw.
        /// </summary>
        public static string getModeloFactura()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("ModeloFactura");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the Cliente text of the current entry.
        /// </summary>
        public static string getCliente()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Cliente");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the Adherente text of the current entry.
        /// </summary>
        public static string getAdherente()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Adherente");

            return node[0].InnerText;
        }

        /// <summary>
        /// Reads the Convenio element inside the current entry's file. This value is separate from
        /// the entry's name in convenios.xml, and existeConvenio compares this number, not the
        /// name.
        /// </summary>
        public static string getNroConvenio()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Convenio");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the Fultcorri text unchanged. setFechaUltCorri writes whatever string it is
        /// given, so no date format is enforced here.
        /// </summary>
        public static string getFechaUltCorri()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Fultcorri");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the SecuenciaGral text of the current entry.
        /// </summary>
        public static string getSecuenciaGeneral()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("SecuenciaGral");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the SecuenciaComprobantes text of the current entry.
        /// </summary>
        public static string getSecuenciaComprobantes()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("SecuenciaComprobantes");

            return node[0].InnerText;
        }

        /// <summary>
        /// True only when RecOficial holds exactly S. Lowercase s, surrounding spaces or an empty
        /// value all read as false.
        /// </summary>
        public static bool getReciboOficial()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("RecOficial");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// Reads the ClausulaNoALaOrden element and returns true only for an exact S.
        /// </summary>
        public static bool getchkCheckSum()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("ClausulaNoALaOrden");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// True only when IncluirFirma is exactly S.
        /// </summary>
        public static bool getIncluirFirma()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("IncluirFirma");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }


        /// <summary>
        /// Reads convenios.xml, not the current entry's file. This flag is shared by all entries
        /// and does not depend on ConvenioActual.
        /// </summary>
        public static bool getMostrarConveniosInicio()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkMostrarConveniosInicio");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// Returns the Sucursal text of the current entry.
        /// </summary>
        public static string getSucursal()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Sucursal");

            return node[0].InnerText;
        }
        /// <summary>
        /// Returns the CanalDeEntrega text of the current entry.
        /// </summary>
        public static string getCanalDeEntrega()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("CanalDeEntrega");

            return node[0].InnerText;
        }

        /// <summary>
        /// Returns the text of the CompAdjuntos element. aplicarCheckSum parses it with ulong.Parse
        /// as its multiplier, so there it must hold a non-negative whole number.
        /// </summary>
        public static string getClaveCheckSum()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("CompAdjuntos");

            return node[0].InnerText;
        }

        /// <summary>
        /// True only when chk2daRef is exactly S.
        /// </summary>
        public static bool get2daRef()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chk2daRef");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// Returns a bool read from chkTipoDoc, true only for an exact S.
        /// </summary>
        public static bool getTipoDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkTipoDoc");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// True only when chkNroDoc is exactly S.
        /// </summary>
        public static bool getNroDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkNroDoc");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// chkComp2 follows the same rule: only an exact S gives true.
        /// </summary>
        public static bool getComp2()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkComp2");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// chkComp3 follows the same rule: only an exact S gives true.
        /// </summary>
        public static bool getComp3()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkComp3");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// chkComp4 follows the same rule: only an exact S gives true.
        /// </summary>
        public static bool getComp4()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkComp4");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// chkComp5 follows the same rule: only an exact S gives true.
        /// </summary>
        public static bool getComp5()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkComp5");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// True only when chkFechaEmision is exactly S.
        /// </summary>
        public static bool getFechaEmision()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkFechaEmision");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkFechaVigencia is exactly S.
        /// </summary>
        public static bool getFechaVigencia()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkFechaVigencia");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// Returns a bool from chkTipoComprobante, true only for an exact S.
        /// </summary>
        public static bool getTipoComprobante()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkTipoComprobante");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkPeriodo is exactly S.
        /// </summary>
        public static bool getPeriodo()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkPeriodo");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkInformaImporte is exactly S.
        /// </summary>
        public static bool getInformaImporte()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkInformaImporte");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkFecha1 is exactly S.
        /// </summary>
        public static bool getFecha1()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkFecha1");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkFecha2 is exactly S.
        /// </summary>
        public static bool getFecha2()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkFecha2");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkFecha3 is exactly S.
        /// </summary>
        public static bool getFecha3()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkFecha3");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkImporteMin is exactly S.
        /// </summary>
        public static bool getImporteMin()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkImporteMin");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkFechaProxVto is exactly S.
        /// </summary>
        public static bool getFechaProxVto()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkFechaProxVto");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when chkMarcaBaja is exactly S.
        /// </summary>
        public static bool getMarcaBaja()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("chkMarcaBaja");

            if (node[0].InnerText.Equals("S"))
                return true;
            return false;
        }

        /// <summary>
        /// True only when Autosave is exactly S in the current entry's file.
        /// </summary>
        public static bool getAutosave()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            XmlNodeList node = xmlDoc.GetElementsByTagName("Autosave");

            if (node[0].InnerText.Equals("S"))
                return true;

            return false;
        }

        /// <summary>
        /// Writes S for true and N for false, the pair the getter reads back. The path is built
        /// twice, once to load and once to save, and each time ConvenioActual is read again.
        /// </summary>
        public static void setAutosave(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor) xmlDoc.GetElementsByTagName("Autosave")[0].InnerText = "S"; else xmlDoc.GetElementsByTagName("Autosave")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given, without checking that the path exists.
        /// </summary>
        public static void setArchivoDeEntrada(string entrada)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Inputfile")[0].InnerText = entrada;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given in Outputfile.
        /// </summary>
        public static void setArchivoDeSalida(string salida)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Outputfile")[0].InnerText = salida;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// SecuenciaDiaria is stored as text, so the caller must format the number, including any
        /// leading zeros.
        /// </summary>
        public static void setSecuenciaDiaria(string secDiaria)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("SecuenciaDiaria")[0].InnerText = secDiaria;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given in SecuenciaGral.
        /// </summary>
        public static void setSecuenciaGeneral(string secGral)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("SecuenciaGral")[0].InnerText = secGral;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given in SecuenciaComprobantes.
        /// </summary>
        public static void setSecuenciaComprobantes(string secComp)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("SecuenciaComprobantes")[0].InnerText = secComp;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }
        /// <summary>
        /// Writes the Moneda element. It throws if the current entry's file lacks that element,
        /// because the first match is indexed without a check.
        /// </summary>
        public static void setMoneda(string moneda)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Moneda")[0].InnerText = moneda;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Changes ModeloFactura, one of the two values that existeConvenio compares.
        /// </summary>
        public static void setModeloFactura(string modelo)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("ModeloFactura")[0].InnerText = modelo;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into RecOficial.
        /// </summary>
        public static void setReciboOficial(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("RecOficial")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("RecOficial")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into ClausulaNoALaOrden, the element that getchkCheckSum reads.
        /// </summary>
        public static void setchkCheckSum(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("ClausulaNoALaOrden")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("ClausulaNoALaOrden")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into IncluirFirma.
        /// </summary>
        public static void setIncluirFirma(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("IncluirFirma")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("IncluirFirma")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given in Fultcorri; no format is checked.
        /// </summary>
        public static void setFechaUltCorri(string ultCorrida)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Fultcorri")[0].InnerText = ultCorrida;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Changes the Convenio number inside the entry's file. The entry's name in convenios.xml,
        /// and so its file name, stays the same.
        /// </summary>
        public static void setNroConvenio(string nroConvenio)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Convenio")[0].InnerText = nroConvenio;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given in Adherente.
        /// </summary>
        public static void setAdherente(string adherente)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Adherente")[0].InnerText = adherente;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given in Sucursal.
        /// </summary>
        public static void setSucursal(string sucursal)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Sucursal")[0].InnerText = sucursal;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }
        /// <summary>
        /// Stores the text as given in Cliente.
        /// </summary>
        public static void setCliente(string cliente)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Cliente")[0].InnerText = cliente;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }
        /// <summary>
        /// Stores the text as given in Proveedor.
        /// </summary>
        public static void setProveedor(string proveedor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("Proveedor")[0].InnerText = proveedor;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given in CanalDeEntrega.
        /// </summary>
        public static void setCanalDeEntrega(string canal)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("CanalDeEntrega")[0].InnerText = canal;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Switches the current entry by rewriting ConvenioActual in convenios.xml. It does not
        /// check that the name is listed or that its file exists, and every later per-entry call
        /// follows it.
        /// </summary>
        public static void setConvenioActual(string convenio)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");

            xmlDoc.GetElementsByTagName("ConvenioActual")[0].InnerText = convenio;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");
        }

        /// <summary>
        /// Stores the text as given in ImporteTotal.
        /// </summary>
        public static void setImporteTotal(string importe)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("ImporteTotal")[0].InnerText = importe;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes CompAdjuntos, which aplicarCheckSum later parses as an unsigned whole number.
        /// </summary>
        public static void setClaveCheckSum(string clave)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("CompAdjuntos")[0].InnerText = clave;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Stores the text as given in CantidadComprobantes.
        /// </summary>
        public static void setCantidadComprobantes(string cantidad)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            xmlDoc.GetElementsByTagName("CantidadComprobantes")[0].InnerText = cantidad;

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chk2daRef.
        /// </summary>
        public static void set2daRef(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chk2daRef")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chk2daRef")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkTipoDoc.
        /// </summary>
        public static void setTipoDoc(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkTipoDoc")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkTipoDoc")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkNroDoc.
        /// </summary>
        public static void setNroDoc(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkNroDoc")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkNroDoc")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkComp2.
        /// </summary>
        public static void setComp2(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkComp2")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkComp2")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkComp3.
        /// </summary>
        public static void setComp3(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkComp3")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkComp3")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkComp4.
        /// </summary>
        public static void setComp4(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkComp4")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkComp4")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkComp5.
        /// </summary>
        public static void setComp5(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkComp5")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkComp5")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkFechaEmision.
        /// </summary>
        public static void setFechaEmision(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkFechaEmision")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkFechaEmision")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkFechaVigencia.
        /// </summary>
        public static void setFechaVigencia(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkFechaVigencia")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkFechaVigencia")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkTipoComprobante.
        /// </summary>
        public static void setTipoComprobante(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkTipoComprobante")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkTipoComprobante")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkPeriodo.
        /// </summary>
        public static void setPeriodo(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkPeriodo")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkPeriodo")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkInformaImporte.
        /// </summary>
        public static void setInformaImporte(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkInformaImporte")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkInformaImporte")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkFecha1.
        /// </summary>
        public static void setFecha1(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkFecha1")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkFecha1")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkFecha2.
        /// </summary>
        public static void setFecha2(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkFecha2")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkFecha2")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkFecha3.
        /// </summary>
        public static void setFecha3(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkFecha3")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkFecha3")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkImporteMin.
        /// </summary>
        public static void setImporteMin(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkImporteMin")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkImporteMin")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkFechaProxVto.
        /// </summary>
        public static void setFechaProxVto(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkFechaProxVto")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkFechaProxVto")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }

        /// <summary>
        /// Writes S or N into chkMarcaBaja.
        /// </summary>
        public static void setMarcaBaja(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkMarcaBaja")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkMarcaBaja")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\" + getConvenioActual() + ".xml");
        }
        /// <summary>
        /// Writes into convenios.xml, so the flag applies to all entries, whichever one is current.
        /// </summary>
        public static void setMostrarConveniosInicio(bool valor)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");

            if (valor)
                xmlDoc.GetElementsByTagName("chkMostrarConveniosInicio")[0].InnerText = "S";
            else
                xmlDoc.GetElementsByTagName("chkMostrarConveniosInicio")[0].InnerText = "N";

            xmlDoc.Save(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\convenios.xml");
        }

        #endregion

        #region Funciones para checksum
        /// <summary>
        /// Loads cfg\ebcdic.properties into prop, one key=value pair per line, with both sides
        /// trimmed. A later line with the same key replaces an earlier one. getProperty calls this
        /// only while prop is null, so it runs once.
        /// </summary>
        private static void leerProperties()
        {
            StreamReader reader = new StreamReader(Generador.vista.frmGenerador.getDirectorioInstalacion() + "\\cfg\\ebcdic.properties");
            prop = new Hashtable();

            while (!reader.EndOfStream)
            {
                // The split happens at every '=', so a line without exactly one '=' has a part
                // count other than two and is dropped.
                string[] data = reader.ReadLine().Split('=');
                if (data.Length == 2)
                {
                    prop[data[0].Trim()] = data[1].Trim();
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Cached table of key to value text. It is filled on first use and kept for the life of
        /// the process, so later edits to the file are not seen.
        /// </summary>
        private static Hashtable prop;

        /// <summary>
        /// Returns the number stored for a key after trimming the key. A missing key gives 0,
        /// because the Hashtable returns null and Convert.ToUInt64 turns null into 0. Text that is
        /// not a non-negative whole number also gives 0, through the catch.
        /// </summary>
        public static ulong getProperty(string key)
        {
            if (prop == null)
                leerProperties();

            try
            {
                return Convert.ToUInt64(prop[key.Trim()]);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Computes a checksum over every line of the file at ruta, writes it into the last line
        /// and marks the file read-only. Any failure, from a bad CompAdjuntos value to a short last
        /// line, ends in the same generic exception.
        /// </summary>
        static public void aplicarCheckSum(string ruta)
        {
            ulong totalDesde = 0;
            ulong checksum = 0;
            ulong auxCheck = 0;
            ulong claveChecksum;
            FileStream fs = null;

            try
            {
                // Parsed before the file is opened, so a non-numeric value fails while fs is still
                // null.
                claveChecksum = ulong.Parse(Parametro.getClaveCheckSum());

                // One stream serves both reading and writing: the reader walks the file line by
                // line, and the writer later overwrites its end.
                fs = new FileStream(ruta, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                StreamReader lectura = new StreamReader(fs);
                StreamWriter escritura = new StreamWriter(fs, System.Text.Encoding.Default);

                // 1-based line number, used as a weight for the whole line.
                int lectores = 0;
                string linea = "";

                while (!lectura.EndOfStream)
                {
                    lectores++;
                    linea = lectura.ReadLine();

                    // Reset for each line, so totalDesde holds only the current line's sum while
                    // checksum carries the running total.
                    totalDesde = 0;

                    // Suma segun el valor del byte en ebcdic
                    for (uint j = 0; j < linea.Length; j++)
                    {
                        // Each character is looked up as a one-character string. Because
                        // getProperty trims keys, a space or tab is looked up under the empty key.
                        auxCheck = getProperty(linea[(int)j].ToString());
                        // Each character's value is weighted by its 1-based position in the line.
                        auxCheck = auxCheck * (j + 1);
 
                        totalDesde += auxCheck;
                    }

                    totalDesde = totalDesde * (ulong)lectores * claveChecksum;

                    // The line's amount is added to the running checksum, and the result is cut
                    // back to eight digits after each line.
                    checksum = redondearChecksum((totalDesde + checksum), "8");
                }

                // After the loop, linea holds the last line read. Its first 37 characters are
                // kept, followed by the checksum and 32 spaces: 37 + 8 + 32 = 77 characters for an
                // eight-digit checksum, the same count the seek goes back from the end. A last
                // line shorter than 37 characters, or an empty file, makes Substring throw.
                linea = linea.Substring(0, 37) + checksum.ToString() + "".PadRight(32, ' ');

                // Seeking the base stream from the end overwrites the file's final 77 bytes in
                // place, and no newline is written after them.
                escritura.BaseStream.Seek(-77, SeekOrigin.End);
                escritura.Write(linea);
                escritura.Flush();
                escritura.Close();

                FileInfo atributos = new FileInfo(ruta);
                // Set only after the write has been flushed and the writer closed.
                atributos.IsReadOnly = true;
            }
            catch (Exception)
            {
                // The stream is closed so that a failure does not leave the file locked.
                if (fs != null)
                    fs.Close();
                // The original exception is replaced, so callers see only this message.
                throw new Exception("Error al generar checksum");
            }
        }

        /// <summary>
        /// Keeps the last checksumSize digits of the value and fills the left side with the
        /// counting digits 1, 2, 3 and so on if fewer remain. With the size of 8 used here, a
        /// nonzero input always comes back with exactly eight digits. Zero is returned unchanged.
        /// </summary>
        private static ulong redondearChecksum(ulong checksum, string strChecksumSize)
        {
            // The only call in this class passes "8".
            short checksumSize = short.Parse(strChecksumSize);

            if (checksum != 0)
            {
                string strChecksum = checksum.ToString();
                if (strChecksum.Length > checksumSize)
                {
                    // For example, 1234567890 keeps its last eight digits, 34567890.
                    strChecksum = strChecksum.Substring(strChecksum.Length - checksumSize);
                }

                // Parsing drops the leading zeros of the kept tail, so 1000000005 becomes 00000005
                // and then 5, which the padding below widens again.
                checksum = ulong.Parse(strChecksum);

                strChecksum = checksum.ToString();
                if (strChecksum.Length < checksumSize)
                {
                    // necesita padding
                    int padding = checksumSize - strChecksum.Length;

                    string append = "";

                    // For 5 the padding is 7, append becomes 1234567, and the result is 12345675.
                    // For 42 it becomes 123456, giving 12345642. With a size of 8, the padding
                    // never exceeds 7, so each j is a single digit.
                    for (byte j = 1; j <= padding; j++)
                    {
                        append = append + j.ToString();
                    }

                    strChecksum = append + strChecksum;
                }
                
                checksum = ulong.Parse(strChecksum);
            }

            return checksum;
        }
        #endregion
        #endregion
    }
}
