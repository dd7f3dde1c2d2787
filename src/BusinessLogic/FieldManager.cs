/*
 * Builds and edits a label layout of text and code fields, saves and loads it as XML, and turns it
 * into a printer command file. The constructor creates an empty Layout and loads the printer and
 * printing settings that GenerateLine and GeneratePRN read later. The Add methods number each new
 * field from the last field of the same type, give it default content and placement, and append it
 * to Layout.Fields through Add. GeneratePRN walks the fields in list order and writes one command
 * line per visible field, built by GenerateLine from the static Generate helpers.
 */
using BelteNia.Datalayer;
using BelteNia.Utils;
using BelteNia.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace BelteNia.BusinessLogic
{
    public class FieldManager
    {
        /// <summary>
        /// Printer settings from Printing.GetPrintersSettings; GenerateLine takes the text font
        /// from it and GeneratePRN takes the code page.
        /// </summary>
        private Settings settings;
        /// <summary>
        /// Printing settings whose Direction and Shift values head every command file that
        /// GeneratePRN writes.
        /// </summary>
        private PrintingSettings printingSettings;
        /// <summary>
        /// The layout being edited; the Add methods append to its Fields, and SaveLayout serializes
        /// it as it stands.
        /// </summary>
        public Layout Layout;

        /// <summary>
        /// Starts with a new Layout and runs GetSettings here so that GeneratePRN and GenerateLine
        /// find both settings objects loaded.
        /// </summary>
        public FieldManager()
        {
            Layout = new Layout();
            GetSettings();
        }

        /// <summary>
        /// Reads the default layout from default.slbl in the application's folder under the roaming
        /// AppData path; when that file is missing it first copies defaultBk.slbl there. It is
        /// static and leaves every FieldManager's Layout alone, so callers assign the result
        /// themselves.
        /// </summary>
        public static Layout GetLayout()
        {
            if (File.Exists(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\" + "default.slbl"))
            {
                return XMLSerialization.XmlFileDeSerialize<Layout>(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\" + "default.slbl");
            }
            else
            {
                // The source path is built from Environment.CurrentDirectory, so it depends on the
                // process's working directory at call time rather than on where the executable
                // lives.
                File.Copy(System.Environment.CurrentDirectory + "\\" + "defaultBk.slbl", System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\" + "default.slbl");
                return XMLSerialization.XmlFileDeSerialize<Layout>(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\LorvaZa\\Valronix Duo Tools\\" + "default.slbl");

            }

        }


        /// <summary>
        /// Loads a layout from the given XML file and, like the parameterless overload, returns it
        /// without touching an instance.
        /// </summary>
        public static Layout GetLayout(string path)
        {
            return XMLSerialization.XmlFileDeSerialize<Layout>(path);
        }
        /// <summary>
        /// Writes the current Layout to path as XML, in the form that GetLayout(path) reads back.
        /// </summary>
        public void SaveLayout(string path)
        {
            XMLSerialization.XmlFileSerialize<Layout>(path, Layout);
        }

        /// <summary>
        /// Appends with no check, so duplicate names or positions are kept as given.
        /// </summary>
        public void Add(Field field)
        {
            this.Layout.Fields.Add(field);
        }


        /// <summary>
        /// Returns the number of fields in the layout, not the fields themselves.
        /// </summary>
        public int GetFields()
        {
            return this.Layout.Fields.Count;
        }

        /// <summary>
        /// Adds a prompt text field placed in a two-column grid. The number comes from the last
        /// Text field: its VariableName must be four characters followed by an integer, and the new
        /// field takes that integer plus one as its name suffix and as its Position.
        /// </summary>
        public Field AddText()
        {
            Field field = new Field();

            // LastOrDefault takes the last Text field in list order, which need not be the
            // highest-numbered one, so numbering follows the order of insertion.
            Field lastText = (from x in Layout.Fields where x.FieldType == FieldType.Text select x).LastOrDefault();

            if (lastText != null)
            {
                // Example: a last field named Text3 gives Text4 with Position 4; Substring(4)
                // drops the four-letter prefix before parsing.
                field.LabelName = "Text" + (int.Parse(lastText.VariableName.Substring(4)) + 1);
                field.VariableName = "Text" + (int.Parse(lastText.VariableName.Substring(4)) + 1);
                field.Position = (int.Parse(lastText.VariableName.Substring(4)) + 1);
            }
            else
            {
                field.LabelName = "Text" + 1;
                field.VariableName = "Text" + 1;
                field.Position = 1;
            }

            // The first text field goes at X 10, Y 15.
            if(lastText == null)
            {
                field.FieldContent = new FieldContent()
                {
                    TextType = TextType.PromptText
                };
                field.FieldRender = new FieldRender()
                {
                    XPosition = 10,
                    YPosition = 15,
                    XSize = 7,
                    YSize = 7,
                    Orientation = FieldOrientation.Deg0
                };
                field.FieldType = FieldType.Text;
                field.DisplayText = field.LabelName;
                this.Add(field);
                return field;
            }
            else if(int.Parse(lastText.VariableName.Substring(4)) + 1 < 6)
            {
                field.FieldContent = new FieldContent()
                {
                    TextType = TextType.PromptText
                };
                field.FieldRender = new FieldRender()
                {
                    XPosition = 10,
                    YPosition = (int.Parse(lastText.VariableName.Substring(4)) + 1) * 20,
                    XSize = 7,
                    YSize = 7,
                    Orientation = FieldOrientation.Deg0
                };
                field.FieldType = FieldType.Text;
                field.DisplayText = field.LabelName;
                this.Add(field);
                return field;
            }
            else
            {
                field.FieldContent = new FieldContent()
                {
                    TextType = TextType.PromptText
                };
                // From number 6 on, fields go to a second column at X 80 with Y = (number - 5) ×
                // 20, so Text6 gets Y 20 and Text7 gets Y 40. The formula subtracts 4 from the
                // previous number, which gives the same value, and the column has no upper limit.
                field.FieldRender = new FieldRender()
                {
                    XPosition = 80,
                    YPosition = (int.Parse(lastText.VariableName.Substring(4)) - 4) * 20,
                    XSize = 7,
                    YSize = 7,
                    Orientation = FieldOrientation.Deg0
                };
                field.FieldType = FieldType.Text;
                field.DisplayText = field.LabelName;
                this.Add(field);
                return field;
            }
        }

        /// <summary>
        /// Adds a static text field with the same numbering rule as AddText but a fixed placement
        /// at 50, 50, however many fields already exist.
        /// </summary>
        internal Field AddStaticText()
        {
            Field field = new Field();

            Field lastText = (from x in Layout.Fields where x.FieldType == FieldType.Text select x).LastOrDefault();

            if (lastText != null)
            {
                field.LabelName = "Text" + (int.Parse(lastText.VariableName.Substring(4)) + 1);
                field.VariableName = "Text" + (int.Parse(lastText.VariableName.Substring(4)) + 1);
                field.Position = (int.Parse(lastText.VariableName.Substring(4)) + 1);
            }
            else
            {
                field.LabelName = "Text" + 1;
                field.VariableName = "Text" + 1;
                field.Position = 1;
            }

            field.FieldContent = new FieldContent()
            {
                TextType = TextType.StaticText
            };
            field.FieldRender = new FieldRender()
            {
                XPosition = 50,
                YPosition = 50,
                XSize = 7,
                YSize = 7,
                Orientation = FieldOrientation.Deg0
            };
            field.FieldType = FieldType.Text;
            field.DisplayText = field.LabelName;
            this.Add(field);
            return field;
        }

        /// <summary>
        /// Adds a text field numbered and placed like AddStaticText, but with prompt text content
        /// and an empty ContentList.
        /// </summary>
        internal Field AddTextList()
        {
            Field field = new Field();

            Field lastText = (from x in Layout.Fields where x.FieldType == FieldType.Text select x).LastOrDefault();

            if (lastText != null)
            {
                field.LabelName = "Text" + (int.Parse(lastText.VariableName.Substring(4)) + 1);
                field.VariableName = "Text" + (int.Parse(lastText.VariableName.Substring(4)) + 1);
                field.Position = (int.Parse(lastText.VariableName.Substring(4)) + 1);
            }
            else
            {
                field.LabelName = "Text" + 1;
                field.VariableName = "Text" + 1;
                field.Position = 1;
            }

            field.FieldContent = new FieldContent()
            {
                TextType = TextType.PromptText
            };
            field.FieldContent.ContentList = new List<string>();
            field.FieldRender = new FieldRender()
            {
                XPosition = 50,
                YPosition = 50,
                XSize = 7,
                YSize = 7,
                Orientation = FieldOrientation.Deg0
            };
            field.FieldType = FieldType.Text;
            field.DisplayText = field.LabelName;
            this.Add(field);
            return field;
        }

        /// <summary>
        /// Adds a concatenated text field, numbered like the other text fields and placed at 50,
        /// 50.
        /// </summary>
        public Field AddConcatenateText()
        {
            Field field = new Field();

            Field lastText = (from x in Layout.Fields where x.FieldType == FieldType.Text select x).LastOrDefault();

            if (lastText != null)
            {
                field.LabelName = "Text" + (int.Parse(lastText.VariableName.Substring(4)) + 1);
                field.VariableName = "Text" + (int.Parse(lastText.VariableName.Substring(4)) + 1);
                field.Position = (int.Parse(lastText.VariableName.Substring(4)) + 1);
            }
            else
            {
                field.LabelName = "Text" + 1;
                field.VariableName = "Text" + 1;
                field.Position = 1;
            }

            field.FieldContent = new FieldContent()
            {
                TextType = TextType.ConcatenateText
            };
            field.FieldRender = new FieldRender()
            {
                XPosition = 50,
                YPosition = 50,
                XSize = 7,
                YSize = 7,
                Orientation = FieldOrientation.Deg0
            };
            field.FieldType = FieldType.Text;
            field.DisplayText = field.LabelName;
            this.Add(field);
            return field;
        }

        /// <summary>
        /// Adds a Datamatrix code field sized 30 by 30 at 50, 50. Numbering follows the last Code
        /// field in list order, so text and code fields are counted separately: after Code2 comes
        /// Code3, however many Text fields exist.
        /// </summary>
        public Field AddCode()
        {
            Field field = new Field();

            Field lastCode = (from x in Layout.Fields where x.FieldType == FieldType.Code select x).LastOrDefault();

            if (lastCode != null)
            {
                // Substring(4) works here because Code, like Text, is four characters long.
                field.LabelName = "Code" + (int.Parse(lastCode.VariableName.Substring(4)) + 1);
                field.VariableName = "Code" + (int.Parse(lastCode.VariableName.Substring(4)) + 1);
                field.Position = (int.Parse(lastCode.VariableName.Substring(4)) + 1);
            }
            else
            {
                field.LabelName = "Code" + 1;
                field.VariableName = "Code" + 1;
                field.Position = 1;
            }


            field.FieldRender = new FieldRender()
            {
                XPosition = 50,
                YPosition = 50,
                XSize = 30,
                YSize = 30,
                Orientation = FieldOrientation.Deg0
            };
            field.FieldType = FieldType.Code;
            field.FieldContent = new FieldContent();
            field.FieldContent.CodeType = CodeType.Datamatrix;
            field.FieldContent.ContentList = new List<string>();
            // Code fields get an empty DisplayText, while text fields show their LabelName.
            field.DisplayText = "";
            this.Add(field);
            return field;
        }

        /// <summary>
        /// Scales the stored layout coordinates by 3 into a Point; for example X 10, Y 15 becomes
        /// (30, 45).
        /// </summary>
        public static System.Drawing.Point getLocation(Field field)
        {
            System.Drawing.Point point = new System.Drawing.Point(field.FieldRender.XPosition * 3, field.FieldRender.YPosition * 3);
            return point;
        }

        /// <summary>
        /// Moves the last field whose VariableName matches exactly; the name must exist in the
        /// layout, and the values are stored as given.
        /// </summary>
        public void setLocation(string variableName, int xPosition, int yPosition)
        {
            Field field = (from x in Layout.Fields where x.VariableName.Equals(variableName) select x).LastOrDefault();
            field.FieldRender.XPosition = xPosition;
            field.FieldRender.YPosition = yPosition;
        }

        /// <summary>
        /// Writes the whole layout as a printer command file at a fixed path in the application's
        /// AppData folder. A header with the direction and shift settings and CLS comes first, then
        /// the lines for visible fields in list order, then a closing PRINT 1,1.
        /// </summary>
        public void GeneratePRN()
        {
            string tempPath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvaZa\\Valronix Duo Tools\\SlideLabelEdit.prn");
            if (!File.Exists(tempPath))
            {
                File.Create(tempPath).Dispose();
            }
            // Passing append as false truncates the file, so each call replaces the previous
            // output.
            using (TextWriter tw = new StreamWriter(tempPath, false))
            {
                tw.WriteLine("OUTR \"<L<loader>>\"");
                tw.WriteLine("DELAY 200");
                tw.WriteLine("DIRECTION " + printingSettings.Direction);
                tw.WriteLine("SHIFT " + printingSettings.Shift);
                tw.WriteLine("CLS");
                // The CODEPAGE line is written once, just before the first visible field; when
                // every field is hidden, or there are none, it is left out.
                bool printCP = false;
                foreach (Field field in Layout.Fields)
                {
                    if (field.Hidden == false)
                    {
                        if (!printCP)
                        {
                            tw.WriteLine("CODEPAGE " + settings.CodePage );
                            printCP = true;
                        }
                        // A code field whose CodeType matches no branch yields an empty string
                        // here, which becomes a blank line.
                        tw.WriteLine(GenerateLine(field));
                    }
                }
                System.Console.Write(tw);
                // PRINT 1,1 closes the file after all field lines.
                tw.WriteLine("PRINT " + 1 + "," + 1);


            }
        }

        /// <summary>
        /// Maps one field to a single command line. Text fields use the font from settings and the
        /// field's VariableName as placeholder content, and code fields pick a generator by
        /// CodeType; any other case returns an empty string.
        /// </summary>
        public string GenerateLine(Field field)
        {
            string returnText = "";
            switch (field.FieldType)
            {

                case FieldType.Text:
                    // The width passed is XSize - 1, so the default XSize of 7 goes out as 6, and
                    // alignment is fixed at 1.
                    returnText = GenerateTEXT(field.FieldRender.XPosition, field.FieldRender.YPosition,
                        settings.Font, field.FieldRender.Orientation.getOrientation(), field.FieldRender.XSize - 1,
                        field.FieldRender.YSize, 1, field.VariableName);
                    break;

                case FieldType.Code:
                    // Datamatrix uses a fixed dimension of 10 and converts XSize through
                    // setCompressionDatamatrix; only this type gets an r prefix on its rotation.
                    if (field.FieldContent.CodeType.Equals(CodeType.Datamatrix))
                    {
                        returnText = GenerateDMATRIX(field.FieldRender.XPosition, field.FieldRender.YPosition, 10, "c126",
                            field.FieldRender.XSize.setCompressionDatamatrix(), "r" + field.FieldRender.Orientation.getOrientation(), field.VariableName);
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.Code128))
                    {
                        // Code 128 and ITF 25 both take YSize as the bar height and pass 0 for the
                        // readable flag.
                        returnText = GenerateBARCODE(field.FieldRender.XPosition, field.FieldRender.YPosition, "\"128\"",
                            field.FieldRender.YSize, 0, field.FieldRender.Orientation.getOrientation(), field.VariableName);
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.QrCode))
                    {
                        // QR codes convert XSize through setCompressionQR and pass the fixed
                        // settings H and A.
                        returnText = GenerateQRCODE(field.FieldRender.XPosition, field.FieldRender.YPosition, "H",
                            field.FieldRender.XSize.setCompressionQR(), "A", field.FieldRender.Orientation.getOrientation(), field.VariableName);
                    }
                    else if (field.FieldContent.CodeType.Equals(CodeType.ITF25))
                    {
                        returnText = GenerateITF(field.FieldRender.XPosition, field.FieldRender.YPosition, "\"25\"",
                            field.FieldRender.YSize, 0, field.FieldRender.Orientation.getOrientation(), field.VariableName);
                    };
                    break;

            }
            return returnText;
        }

        /// <summary>
        /// Example: GenerateTEXT(10, 15, "3", "0", 6, 7, 1, "Text1") returns TEXT
        /// 10,15,"3",0,6,7,1,"&lt;Text1&gt;"; only the font is quoted, and the content is wrapped
        /// in angle brackets inside quotes.
        /// </summary>
        public static string GenerateTEXT(int x, int y, string ch, string rot, int sizeX, int sizeY, int align, string content)
        {
            string returnText = "TEXT " + x.ToString() + "," + y.ToString() + ",\"" + ch.ToString()
                + "\"," + rot.ToString() + "," + sizeX.ToString() + "," + sizeY.ToString() + "," + align.ToString()
                + ",\"<" + content + ">\"";

            return returnText;
        }

        /// <summary>
        /// Writes dim twice as both size values, then code, xfactor, rot and two fixed zeros before
        /// the quoted content.
        /// </summary>
        public static string GenerateDMATRIX(int x, int y, int dim, string code, string xfactor, string rot, string content)
        {
            string returnText = "DMATRIX " + x.ToString() + "," + y.ToString() + "," + dim.ToString() + "," + dim.ToString() + 
                "," + code + ","
                + xfactor + "," + rot + ",0,0"
                + ",\"<" + content + ">\"";

            return returnText;
        }

        /// <summary>
        /// The code argument is inserted verbatim, so callers pass it with its own quotes, as
        /// GenerateLine does with "128".
        /// </summary>
        public static string GenerateBARCODE(int x, int y, string code, int dim, int readable, string rot, string content)
        {
            string returnText = "BARCODE " + x.ToString() + "," + y.ToString() + "," + code + "," + dim.ToString()
                + "," + readable.ToString() + "," + rot + ",1,1"
                + ",\"<" + content + ">\"";

            return returnText;
        }

        /// <summary>
        /// Builds the QR line in the order x, y, error level, dim, mode and rot, then a fixed M2
        /// before the content.
        /// </summary>
        public static string GenerateQRCODE(int x, int y, string ecclevel, string dim, string mode,
                    string rot, string content)
        {
            string returnText = "QRCODE " + x.ToString() + "," + y.ToString() + "," + ecclevel + "," + dim + "," + mode + "," + rot + ",M2,"
                + "\"<" + content + ">\"";
            return returnText;
        }

        /// <summary>
        /// Same layout as GenerateBARCODE, but the fixed trailing values are 2,5 instead of 1,1.
        /// </summary>
        public static string GenerateITF(int x, int y, string code, int dim, int readable, string rot, string content)
        {
            string returnText = "BARCODE " + x.ToString() + "," + y.ToString() + "," + code + "," + dim.ToString()
                + "," + readable.ToString() + "," + rot + ",2,5"
                + ",\"<" + content + ">\"";

            return returnText;
        }


        /// <summary>
        /// Replaces both settings objects, so calling it again makes later GeneratePRN and
        /// GenerateLine runs use the newer values.
        /// </summary>
        public void GetSettings()
        {
            settings = Printing.GetPrintersSettings();
            printingSettings = Printing.GetPrintingSettings();
        }
    }
}
