/*
 * Converts the geology data tied to the active drawing. On load, the form checks that the drawing
 * is a .dwg and finds two .mdb files named after it in the same folder. It also looks up
 * MN_GRCODES.MDB through the host's file search and shows all three in read-only boxes. Any failed
 * check closes the dialog. OK runs an external AccessReader.exe with those paths and waits for it
 * to exit. It then reads six XML files from the drawing's folder in a fixed order and hands each
 * one to a GeoDataBase loader.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using HostMgd.ApplicationServices;
using Teigha.DatabaseServices;

using GeoDataBase;

namespace CONVERTOLDDB
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// These paths are set by MainForm_Load and read by OKbutton_Click, so OK relies on a load
        /// that got past every check. dir is both passed to the reader and used to find the XML
        /// files.
        /// </summary>
        private string fileName_h = "";
        private string fileName_g = "";
        private string fileName_gcd = "";
        private string dir = "";

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {            
            // If the drawing's file name has no extension, the dialog closes at once, before any
            // path is worked out.
            string fullFileName = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database.Filename;
            if (!Path.HasExtension(fullFileName))
            {
                Close();
                return;
            }
            char del = Path.DirectorySeparatorChar;
            dir = Path.GetDirectoryName(fullFileName);
            string name = Path.GetFileNameWithoutExtension(fullFileName);
            string ext = Path.GetExtension(fullFileName);
                    
            // The match is exact, so only ".dwg" or ".DWG" pass; ".Dwg" falls to the else branch
            // and closes the form.
            if (ext.Equals(".dwg") || ext.Equals(".DWG"))
            {
                FileBox.Text = dir + del + name + ext;

                ext = ".mdb";
                
                // Example: C:\p\site.dwg gives C:\p\GEO_site.mdb and C:\p\RGE_site.mdb. The short
                // names GEO_site.mdb and RGE_site.mdb go into the messages and text boxes.
                string name_h = "GEO_" + name;
                fileName_h = dir + del + name_h + ext;
                string fullFileName_h = name_h + ext;

                string name_g = "RGE_" + name;
                fileName_g = dir + del + name_g + ext;
                string fullFileName_g = name_g + ext;

                // If either file is missing, a warning names that short file and the full drawing
                // path, and loading stops.
                if (!File.Exists(fileName_h))
                {
                    MessageBox.Show("Файл " + fullFileName_h + " не находится в одной директории с текущим файлом " + fullFileName,
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    Close();
                    return;
                }
                
                if (!File.Exists(fileName_g))
                {
                    MessageBox.Show("Файл " + fullFileName_g + " не находится в одной директории с текущим файлом " + fullFileName,
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    Close();
                    return;
                }
                
                MDBbox1.Text = fullFileName_h;
                MDBbox2.Text = fullFileName_g;
                
                try
                {
                    // Any exception from the host search counts as the file not being found, and
                    // the dialog closes.
                    fileName_gcd = HostApplicationServices.Current.FindFile("MN_GRCODES.MDB", HostApplicationServices.WorkingDatabase, FindFileHint.Default);
                }
                catch
                {
                    MessageBox.Show("Файл MN_GRCODES.MDB не найден в системной директории СПЛИТ",
                            "Предупреждение",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);

                    Close();
                    return;
                }

                GrCodeBox.Text = fileName_gcd;
            }            
            else
                Close();
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            // Example: if this assembly is in D:\plug, the reader is
            // D:\plug\AccReader\AccessReader.exe.
            string assembly = System.Reflection.Assembly.GetExecutingAssembly().Location;

            char del = Path.DirectorySeparatorChar;

            string readerPath = Path.GetDirectoryName(assembly);
            readerPath = readerPath + del + @"AccReader" + del + @"AccessReader.exe";

            // Each path is wrapped in double quotes so spaces survive. The order is GEO_ file,
            // RGE_ file, drawing folder, codes file.
            string args = "\"" + fileName_h + "\" " + "\"" + fileName_g + "\" " + "\"" + dir + "\" " + "\"" + fileName_gcd + "\"";
            try
            {
                // WaitForExit blocks the dialog until the reader ends, so the XML files are read
                // only after it finishes. If the start fails, a warning is shown and the dialog
                // stays open.
                System.Diagnostics.Process.Start(readerPath, args).WaitForExit();
            }
            catch
            {
                MessageBox.Show("Ошибка запуска программы чтения MDB",
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
             
                return;
            }
                        
            // The six file names are fixed and are looked for in the drawing's folder.
            string xmlHoles_path = dir + @"\HOLES.XML";
            string xmlRge_path = dir + @"\RGE.XML";
            string xmlSgg_path = dir + @"\SGG.XML";
            string xmlGrcodes_path = dir + @"\GRCODES.XML";
            string tmpXmlHoles_path = dir + @"\TMPHOLES.XML";
            string tmpXmlRge_path = dir + @"\TMPRGE.XML";

            // Each XML file is loaded and passed to its loader before the next one is read. A
            // failed load shows a warning and returns, leaving the dialog open while the data
            // handed to earlier loaders stays in place.
            XmlDocument doc_h = new XmlDocument();
            try
            {
                doc_h.Load(xmlHoles_path);
            }
            catch
            {
                MessageBox.Show("Ошибка загрузки XML-файла по скважинам",
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            IHoleInterface holeInterface = new HoleInterface();
            holeInterface.LoadXMLToRC(doc_h);            

            XmlDocument doc_g = new XmlDocument();
            try
            {
                doc_g.Load(xmlRge_path);
            }
            catch
            {
                MessageBox.Show("Ошибка загрузки XML-файла по грунтам",
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            // The same GroundInterface instance takes the RGE, SGG and GRCODES documents, in that
            // order.
            IGroundInterface groundInterface = new GroundInterface();
            groundInterface.LoadRgeXMLToRC(doc_g);

            XmlDocument doc_gr = new XmlDocument();
            try
            {
                doc_gr.Load(xmlSgg_path);
            }
            catch
            {
                MessageBox.Show("Ошибка загрузки XML-файла по строительным группам грунтов",
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            groundInterface.LoadSggXMLToRC(doc_gr);

            XmlDocument doc_gc = new XmlDocument();
            try
            {
                doc_gc.Load(xmlGrcodes_path);
            }
            catch
            {
                MessageBox.Show("Ошибка загрузки XML-файла по кодам грунтов",
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            groundInterface.LoadGrCodeXMLToRC(doc_gc);
            
            XmlDocument docTmpHole = new XmlDocument();
            try
            {
                docTmpHole.Load(tmpXmlHoles_path);
            }
            catch
            {
                MessageBox.Show("Ошибка загрузки XML-файла по временным скважинам",
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            ITmpHoleInterface tmpHoleInterface = new TmpHoleInterface();
            tmpHoleInterface.LoadXMLToRC(docTmpHole);

            XmlDocument docTmpGround = new XmlDocument();
            try
            {
                docTmpGround.Load(tmpXmlRge_path);
            }
            catch
            {
                MessageBox.Show("Ошибка загрузки XML-файла по временным грунтам",
                        "Предупреждение",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }
            ITmpGroundInterface tmpGroundInterface = new TmpGroundInterface();
            tmpGroundInterface.LoadRgeXMLToRC(docTmpGround);

            // Deletion happens only after all six loads succeed and touches only the GEO_ and RGE_
            // files; MN_GRCODES.MDB is never deleted.
            if (DelMDBcheck.Checked)
            {
                File.Delete(fileName_h);
                File.Delete(fileName_g);
            }

            Close();
        }

        /// <summary>
        /// Cancel closes the dialog without running the reader or loading anything.
        /// </summary>
        private void CANCELbutton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
