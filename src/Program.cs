/*
 * Converts CFDI XML files to PDF when given command-line arguments, and with no arguments opens
 * the Windows Forms window Form1. The number of arguments picks the mode: one is help or a single
 * XML file, two are a folder plus a logo or an XML file plus a logo, and three are an XML file, a
 * PDF path and a logo. Each conversion is requested by constructing CreaPDF with the XML path, PDF
 * path, an optional logo Image and a flag, and the instance is not used afterward. More than three
 * arguments match no branch and nothing happens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace WELRIFEN
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Zero arguments skip all console handling and go to the form branch at the end.
            if (args.Count() > 0)
            {
                if (args.Length == 1)
                {
                    // Trim lets " /? " with surrounding spaces still show the usage text.
                    if (args[0].Trim() == "/?")
                    {
                        Console.WriteLine("Convierte un archivo .xml de un CFDI a formato .pdf");
                        Console.WriteLine("");
                        Console.WriteLine("XAP [origen]");
                        Console.WriteLine("    [origen Logo]");
                        Console.WriteLine("    [carpeta logo]");
                        Console.WriteLine("    [origen destino logo]");
                        Console.WriteLine("");
                        Console.WriteLine(" origen     Ruta del archivo .xml]");
                        Console.WriteLine(" destino    Ruta del archivo de salida .pdf]");
                        Console.WriteLine(" carpeta    Carpeta contenedora de archivos .xml]");
                        Console.WriteLine(" logo       Ruta de la imagen .png, .jpg, jpeg]");
                    }
                    else
                    {
                        string filexml;
                        string filepdf;
                        Image logo;

                        // A case-sensitive substring test anywhere in the argument, so
                        // "FACTURA.XML" gets the error message while "a.xml" passes.
                        if (args[0].Contains(".xml"))
                        {
                           
                            // The path is tried as given first, then appended to the executable's
                            // base directory by plain string concatenation.
                            if(File.Exists(args[0]))
                            {
                                filexml = args[0];
                            }
                            else
                            {
                                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + args[0]))
                                {
                                    filexml = AppDomain.CurrentDomain.BaseDirectory + args[0];
                                }
                                else
                                {
                                    Console.WriteLine("Ruta del archivo XML no se encuentra");
                                    return;
                                }
                            }

                            // The PDF path comes from the argument as typed, not the resolved
                            // filexml, and Replace changes every ".xml" occurrence, e.g. "f.xml"
                            // becomes "f.pdf".
                            filepdf = args[0].Replace(".xml", ".pdf");
                            logo = null;
                            // The last argument is true in every single-file mode and false only
                            // in the folder mode.
                            CreaPDF xpdf = new CreaPDF(filexml, filepdf, logo, true);
                        }
                        else
                        {
                            Console.WriteLine("El primer argumento no es un archivo xml");
                        }
                    }
                }
                else if(args.Length == 2)
                {
                    //Carpeta Logo
                    if (Directory.Exists(args[0]))
                    {
                        // Folder mode is checked before the ".xml" test, so a directory whose name
                        // contains ".xml" is still handled as a folder.
                        DirectoryInfo di = new DirectoryInfo(args[0]);
                        string filepdf;
                        Image logo;
                        // A logo that cannot be loaded becomes null here so the folder is still
                        // converted without one; the single-file modes below let Image.FromFile
                        // throw instead.
                        try
                        {
                            logo = Image.FromFile(args[1]);
                        }
                        catch (Exception)
                        {
                            logo = null;
                        }
                        // Only the top level of the folder is searched, not subfolders.
                        foreach (FileInfo fi in di.GetFiles("*.xml"))
                        {
                            // Output goes next to the input, e.g. folder "C:\in" and file "a.xml"
                            // give "C:\in\a.pdf"; the same logo Image object is passed for every
                            // file.
                            filepdf = args[0] + "\\" + Path.ChangeExtension(fi.Name, ".pdf");
                            CreaPDF xpdf = new CreaPDF(fi.FullName, filepdf, logo, false);
                        }
                    }
                    //Origen XML - Origen Logo
                    else if (args[0].Contains(".xml"))
                    {
                        string filexml;
                        string filepdf;
                        Image logo;
                        if (File.Exists(args[0]))
                        {
                            filexml = args[0];
                        }
                        else
                        {
                            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + args[0]))
                            {
                                filexml = AppDomain.CurrentDomain.BaseDirectory + args[0];
                            }
                            else
                            {
                                Console.WriteLine("Ruta del archivo XML no se encuentra");
                                return;
                            }
                        }

                        // As in the one-argument mode, the PDF name is derived from the raw
                        // argument.
                        filepdf = args[0].Replace(".xml", ".pdf");
                        string origenLogo = args[1];
                        // Unlike the folder mode, a missing or invalid logo file raises an
                        // exception from Image.FromFile here.
                        logo = Image.FromFile(origenLogo);
                        CreaPDF xpdf = new CreaPDF(filexml, filepdf, logo, true);
                    }
                    else
                    {
                        Console.WriteLine("El primer argumento no es un archivo xml");
                    }
                }
                else if (args.Length == 3)
                {
                    if (args[0].Contains(".xml"))
                    {
                        string filexml;
                        string filepdf;
                        Image logo;

                        if (File.Exists(args[0]))
                        {
                            filexml = args[0];
                        }
                        else
                        {
                            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + args[0]))
                            {
                                filexml = AppDomain.CurrentDomain.BaseDirectory + args[0];
                            }
                            else
                            {
                                Console.WriteLine("Ruta del archivo XML no se encuentra");
                                return;
                            }
                        }


                        // Only a substring check; when it fails no PDF is created and the method
                        // ends after the message.
                        if (!args[1].Contains(".pdf"))
                        {
                            Console.WriteLine("El segundo argumento no tiene la extension .pdf");
                        }
                        else
                        {
                            filepdf = args[1];
                            string origenLogo = args[2];
                            // An unreadable logo throws here as well, after the XML and PDF
                            // arguments have already been accepted.
                            logo = Image.FromFile(origenLogo);
                            CreaPDF xpdf = new CreaPDF(filexml, filepdf, logo, true);
                        }
                    }
                    else
                    {
                        Console.WriteLine("El primer argumento no es un archivo xml");
                    }
                }
            }
            else
            {
                // These two settings must run before the first window is created, which is why
                // they come before Application.Run.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Run blocks until Form1 closes, and then Main returns.
                Application.Run(new Form1());
            }
        }
    }
}
