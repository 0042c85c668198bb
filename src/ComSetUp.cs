/*
 * Holds a Windows Forms dialog for serial-link settings: baud rate, modem mode, phone number,
 * station title and, for ten units, model, ID, rated kW, address and COM port. At construction the
 * values are read from a binary file named ComSetUpData if it exists; otherwise built-in defaults
 * are written to it. The five values are always read and written in the same order: baud rate,
 * unit table, modem flag, phone number, title. UpDateComSet copies values between the public
 * fields and the controls in either direction. OK copies controls to fields and rewrites the file;
 * Cancel restores the controls from the fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace AD53xxModule
{
    /// <summary>
    /// The public m_ fields and GenSets are the values other code reads; the controls only mirror
    /// them while the dialog is shown.
    /// </summary>
    public class ComSetUp : Form
    {
        private System.Windows.Forms.TextBox TeleNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ModemMode;
        private System.Windows.Forms.ComboBox BaudSelection;
        private System.Windows.Forms.Button COmSetUpOK;
        private System.Windows.Forms.Button ComSetUpCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// The text boxes form a ten-row grid whose suffix runs from 01 to 10, so row i of GenSets
        /// maps to controls with suffix i+1.
        /// </summary>
        private System.Windows.Forms.TextBox GenSetModel01;
        private System.Windows.Forms.TextBox GenSetID01;
        private System.Windows.Forms.TextBox GenSetKw01;
        private System.Windows.Forms.TextBox GenSetAddr01;
        private System.Windows.Forms.TextBox GenSetModel02;
        private System.Windows.Forms.TextBox GenSetID02;
        private System.Windows.Forms.TextBox GenSetKw02;
        private System.Windows.Forms.TextBox GenSetAddr02;
        private System.Windows.Forms.TextBox GenSetModel03;
        private System.Windows.Forms.TextBox GenSetID03;
        private System.Windows.Forms.TextBox GenSetKw03;
        private System.Windows.Forms.TextBox GenSetAddr03;
        private System.Windows.Forms.TextBox GenSetModel04;
        private System.Windows.Forms.TextBox GenSetID04;
        private System.Windows.Forms.TextBox GenSetKw04;
        private System.Windows.Forms.TextBox GenSetAddr04;
        private System.Windows.Forms.TextBox GenSetModel05;
        private System.Windows.Forms.TextBox GenSetID05;
        private System.Windows.Forms.TextBox GenSetKw05;
        private System.Windows.Forms.TextBox GenSetAddr05;
        private System.Windows.Forms.TextBox GenSetModel06;
        private System.Windows.Forms.TextBox GenSetID06;
        private System.Windows.Forms.TextBox GenSetAddr06;
        private System.Windows.Forms.TextBox GenSetModel07;
        private System.Windows.Forms.TextBox GenSetID07;
        private System.Windows.Forms.TextBox GenSetKw07;
        private System.Windows.Forms.TextBox GenSetAddr07;
        private System.Windows.Forms.TextBox GenSetModel08;
        private System.Windows.Forms.TextBox GenSetID08;
        private System.Windows.Forms.TextBox GenSetKw08;
        private System.Windows.Forms.TextBox GenSetAddr08;
        private System.Windows.Forms.TextBox GenSetModel09;
        private System.Windows.Forms.TextBox GenSetID09;
        private System.Windows.Forms.TextBox GenSetKw09;
        private System.Windows.Forms.TextBox GenSetAddr09;
        private System.Windows.Forms.TextBox GenSetModel10;
        private System.Windows.Forms.TextBox GenSetID10;
        private System.Windows.Forms.TextBox GenSetKw10;
        private System.Windows.Forms.TextBox GenSetAddr10;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox GenSetKw06;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox Title;
        private System.Windows.Forms.Label label28;
        /// <summary>
        /// The port combo boxes are numbered from 0, unlike the text boxes, so COMSelection0 pairs
        /// with GenSetModel01 and GenSets[0].
        /// </summary>
        private System.Windows.Forms.ComboBox COMSelection0;
        private System.Windows.Forms.ComboBox COMSelection1;
        private System.Windows.Forms.ComboBox COMSelection2;
        private System.Windows.Forms.ComboBox COMSelection3;
        private System.Windows.Forms.ComboBox COMSelection4;
        private System.Windows.Forms.ComboBox COMSelection5;
        private System.Windows.Forms.ComboBox COMSelection6;
        private System.Windows.Forms.ComboBox COMSelection7;
        private System.Windows.Forms.ComboBox COMSelection8;
        private System.Windows.Forms.ComboBox COMSelection9;
        private System.ComponentModel.Container components;

        public string m_Port;   //  需要用公有变量来传递通讯端口和波特率的值
        public string m_Title;
        public string m_Baudrate;

        /// <summary>
        /// Ten rows of five strings each: [0] model, [1] unit ID, [2] rated power, [3] comm
        /// address, [4] COM port name. UpDateComSet indexes rows 0 to 9 and columns 0 to 4
        /// directly, so a loaded table with fewer rows or columns throws IndexOutOfRangeException.
        /// </summary>
        public string[][] GenSets;
        public bool m_ModemMode;
        /// <summary>
        /// Kept as text; TeleNumber limits input to 16 characters.
        /// </summary>
        public string m_TeleNumber;


        public ComSetUp()
        {

            // Set before the try so the field has a value even if construction fails.
            m_ModemMode = false ;
            try
            {
                // Must run before UpDateComSet(true) at the end, which writes into these controls.
                InitializeComponent();

                // m_Port is only assigned here; it is not part of the saved file and UpDateComSet
                // does not touch it.
                m_Port = "COM4";
                m_Baudrate = "9600";
                //　如果文件不存在，则把默认值保存到文件里，如果存在，则读取。

                GenSets = new string[10][];

                //  ******赋初始值*********
                GenSets[0] = new string[]{ "DKC275", "1号机组", "250" , "50" , "COM4"};
                // Defaults give units 1 to 10 addresses 50 to 59 (row i gets 50 + i), all on COM4
                // at 250 kW; a loaded file replaces the whole table.
                GenSets[1] = new string[]{ "DKC275", "2号机组", "250" , "51" , "COM4"};
                GenSets[2] = new string[]{ "DKC275", "3号机组", "250" , "52" , "COM4"};
                GenSets[3] = new string[] { "DKC275", "4号机组", "250", "53" , "COM4"};
                GenSets[4] = new string[] { "DKC275", "5号机组", "250" , "54" , "COM4"};
                GenSets[5] = new string[] { "DKC275", "6号机组", "250" , "55" , "COM4"};
                GenSets[6] = new string[]{ "DKC275", "7号机组", "250" , "56" , "COM4"};
                GenSets[7] = new string[] { "DKC275", "8号机组", "250" , "57", "COM4" };
                GenSets[8] = new string[] { "DKC275", "9号机组", "250" , "58" , "COM4"};
                GenSets[9] = new string[] {"DKC275", "10号机组", "250", "59", "COM4" };

                //  ******************
                m_ModemMode = false ;
                // Matches the designer default of the TeleNumber box.
                m_TeleNumber = "55501234";
                m_Title = "   高  级  智  能  水  电  站  监  控  系  统";
                //  ******************

                BinaryFormatter binf = new BinaryFormatter();
                // Limits what Deserialize may construct to the four types that ComSetUpDataBinder
                // accepts; any other type name in the file throws.
                binf.Binder = new ComSetUpDataBinder();

                // The relative name resolves against the process's current directory, so a
                // different working directory reads or creates a different file.
                if (File.Exists("ComSetUpData"))
                {
                    // 155 onward must read in exactly the order the else branch and
                    // COmSetUpOK_Click write; swapping two reads would give a wrong cast or an
                    // InvalidCastException.
                    FileStream r = File.Open("ComSetUpData",FileMode.Open ) ;
                    try
                    {
                        //  枚举全局变量

                        m_Baudrate = (string)binf.Deserialize(r);
                        // This replaces the default table object, so the ten default rows above
                        // are discarded whenever the file exists.
                        GenSets = (string[][])binf.Deserialize(r);
                        m_ModemMode = (bool)binf.Deserialize(r);
                        m_TeleNumber = (string )binf.Deserialize(r);
                        m_Title = (string)binf.Deserialize(r);
                    }
                    finally
                    {
                        // Closing in finally releases the file even when a read or cast fails; the
                        // exception then reaches the outer catch.
                        r.Close();
                    }
                }
                else
                {
                    //  不存在数据文件，生成数据文件

                    FileStream s = File.Open("ComSetUpData", FileMode.Create  ) ;
                    

                    //  枚举全局变量
                    binf.Serialize(s, m_Baudrate);
                    // The write order here defines the file layout that the constructor's read
                    // branch expects.
                    binf.Serialize(s, GenSets);
                    binf.Serialize(s, m_ModemMode);
                    binf.Serialize(s, m_TeleNumber);
                    binf.Serialize(s, m_Title);

                    // The file is created only here, on the first run; COmSetUpOK_Click opens it
                    // but never creates it.
                    s.Close();
                }
                // Shows either the loaded or the default values in the controls.
                UpDateComSet(true);

            }
            catch
            {
                // Disposing frees the controls already created by InitializeComponent before the
                // failure propagates.
                Dispose();
                // A bare throw rethrows with the original stack trace, so the caller sees the real
                // cause, such as a SerializationException from the binder.
                throw;
            }
        }

        /// <summary>
        /// Standard dispose pattern: components are released only on an explicit Dispose, then the
        /// base Form cleans up its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a new array for every port combo box, so each box gets its own item list.
        /// </summary>
        private static object[] CreateComPortItems()
        {
            // 36 entries cover COM1 to COM36.
            object[] items = new object[36];
            for (int i = 0; i < items.Length; i++)
            {
                // Names are 1-based: i = 0 gives "COM1" and i = 35 gives "COM36".
                items[i] = "COM" + (i + 1);
            }
            return items;
        }

        /// <summary>
        /// Layout only: creates and positions every control, fills the baud and port lists, and
        /// wires the OK and Cancel click handlers. Constructor-set values later overwrite the
        /// designer default texts.
        /// </summary>
        private void InitializeComponent()
        {
            this.TeleNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ModemMode = new System.Windows.Forms.CheckBox();
            this.BaudSelection = new System.Windows.Forms.ComboBox();
            this.COmSetUpOK = new System.Windows.Forms.Button();
            this.ComSetUpCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.GenSetModel01 = new System.Windows.Forms.TextBox();
            this.GenSetID01 = new System.Windows.Forms.TextBox();
            this.GenSetKw01 = new System.Windows.Forms.TextBox();
            this.GenSetAddr01 = new System.Windows.Forms.TextBox();
            this.GenSetModel02 = new System.Windows.Forms.TextBox();
            this.GenSetID02 = new System.Windows.Forms.TextBox();
            this.GenSetKw02 = new System.Windows.Forms.TextBox();
            this.GenSetAddr02 = new System.Windows.Forms.TextBox();
            this.GenSetModel03 = new System.Windows.Forms.TextBox();
            this.GenSetID03 = new System.Windows.Forms.TextBox();
            this.GenSetKw03 = new System.Windows.Forms.TextBox();
            this.GenSetAddr03 = new System.Windows.Forms.TextBox();
            this.GenSetModel04 = new System.Windows.Forms.TextBox();
            this.GenSetID04 = new System.Windows.Forms.TextBox();
            this.GenSetKw04 = new System.Windows.Forms.TextBox();
            this.GenSetAddr04 = new System.Windows.Forms.TextBox();
            this.GenSetModel05 = new System.Windows.Forms.TextBox();
            this.GenSetID05 = new System.Windows.Forms.TextBox();
            this.GenSetKw05 = new System.Windows.Forms.TextBox();
            this.GenSetAddr05 = new System.Windows.Forms.TextBox();
            this.GenSetModel06 = new System.Windows.Forms.TextBox();
            this.GenSetID06 = new System.Windows.Forms.TextBox();
            this.GenSetKw06 = new System.Windows.Forms.TextBox();
            this.GenSetAddr06 = new System.Windows.Forms.TextBox();
            this.GenSetModel07 = new System.Windows.Forms.TextBox();
            this.GenSetID07 = new System.Windows.Forms.TextBox();
            this.GenSetKw07 = new System.Windows.Forms.TextBox();
            this.GenSetAddr07 = new System.Windows.Forms.TextBox();
            this.GenSetModel08 = new System.Windows.Forms.TextBox();
            this.GenSetID08 = new System.Windows.Forms.TextBox();
            this.GenSetKw08 = new System.Windows.Forms.TextBox();
            this.GenSetAddr08 = new System.Windows.Forms.TextBox();
            this.GenSetModel09 = new System.Windows.Forms.TextBox();
            this.GenSetID09 = new System.Windows.Forms.TextBox();
            this.GenSetKw09 = new System.Windows.Forms.TextBox();
            this.GenSetAddr09 = new System.Windows.Forms.TextBox();
            this.GenSetModel10 = new System.Windows.Forms.TextBox();
            this.GenSetID10 = new System.Windows.Forms.TextBox();
            this.GenSetKw10 = new System.Windows.Forms.TextBox();
            this.GenSetAddr10 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.Title = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.COMSelection0 = new System.Windows.Forms.ComboBox();
            this.COMSelection1 = new System.Windows.Forms.ComboBox();
            this.COMSelection2 = new System.Windows.Forms.ComboBox();
            this.COMSelection3 = new System.Windows.Forms.ComboBox();
            this.COMSelection4 = new System.Windows.Forms.ComboBox();
            this.COMSelection5 = new System.Windows.Forms.ComboBox();
            this.COMSelection6 = new System.Windows.Forms.ComboBox();
            this.COMSelection7 = new System.Windows.Forms.ComboBox();
            this.COMSelection8 = new System.Windows.Forms.ComboBox();
            this.COMSelection9 = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TeleNumber
            // 
            this.TeleNumber.Location = new System.Drawing.Point(84, 51);
            this.TeleNumber.MaxLength = 16;
            this.TeleNumber.Name = "TeleNumber";
            this.TeleNumber.Size = new System.Drawing.Size(122, 21);
            this.TeleNumber.TabIndex = 0;
            this.TeleNumber.Text = "55501234";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(476, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "通讯端口";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "波特率：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "电话号码：";
            // 
            // ModemMode
            // 
            this.ModemMode.AutoSize = true;
            this.ModemMode.Location = new System.Drawing.Point(26, 21);
            this.ModemMode.Name = "ModemMode";
            this.ModemMode.Size = new System.Drawing.Size(108, 16);
            this.ModemMode.TabIndex = 2;
            this.ModemMode.Text = "调制解调器模式";
            this.ModemMode.UseVisualStyleBackColor = true;
            // 
            // BaudSelection
            // 
            this.BaudSelection.AutoCompleteCustomSource.AddRange(new string[] {
            "4800",
            "9600",
            "19200"});
            this.BaudSelection.FormattingEnabled = true;
            this.BaudSelection.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200"});
            this.BaudSelection.Location = new System.Drawing.Point(257, 17);
            this.BaudSelection.Name = "BaudSelection";
            this.BaudSelection.Size = new System.Drawing.Size(75, 20);
            this.BaudSelection.TabIndex = 1;
            // 
            // COmSetUpOK
            // 
            this.COmSetUpOK.BackColor = System.Drawing.Color.OrangeRed;
            this.COmSetUpOK.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.COmSetUpOK.Location = new System.Drawing.Point(553, 159);
            this.COmSetUpOK.Name = "COmSetUpOK";
            this.COmSetUpOK.Size = new System.Drawing.Size(91, 35);
            this.COmSetUpOK.TabIndex = 5;
            this.COmSetUpOK.Text = "确定";
            this.COmSetUpOK.UseVisualStyleBackColor = false;
            this.COmSetUpOK.Click += new System.EventHandler(this.COmSetUpOK_Click);
            // 
            // ComSetUpCancel
            // 
            this.ComSetUpCancel.BackColor = System.Drawing.Color.Lime;
            this.ComSetUpCancel.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ComSetUpCancel.Location = new System.Drawing.Point(553, 256);
            this.ComSetUpCancel.Name = "ComSetUpCancel";
            this.ComSetUpCancel.Size = new System.Drawing.Size(91, 35);
            this.ComSetUpCancel.TabIndex = 5;
            this.ComSetUpCancel.Text = "放弃";
            this.ComSetUpCancel.UseVisualStyleBackColor = false;
            this.ComSetUpCancel.Click += new System.EventHandler(this.ComSetUpCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(49, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "1号机组";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(49, 173);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "2号机组";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(49, 198);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "3号机组";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(49, 223);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "4号机组";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(49, 248);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "5号机组";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(49, 273);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 14);
            this.label9.TabIndex = 6;
            this.label9.Text = "6号机组";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(49, 298);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 14);
            this.label10.TabIndex = 6;
            this.label10.Text = "7号机组";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(49, 323);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 14);
            this.label11.TabIndex = 6;
            this.label11.Text = "8号机组";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(49, 348);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 14);
            this.label12.TabIndex = 6;
            this.label12.Text = "9号机组";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(43, 373);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 14);
            this.label13.TabIndex = 6;
            this.label13.Text = "10号机组";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(128, 126);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "机组型号";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(215, 126);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "机组编号";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(302, 126);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 7;
            this.label16.Text = "额定功率";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(389, 126);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 7;
            this.label17.Text = "通讯地址";
            // 
            // GenSetModel01
            // 
            this.GenSetModel01.Location = new System.Drawing.Point(119, 145);
            this.GenSetModel01.MaxLength = 16;
            this.GenSetModel01.Name = "GenSetModel01";
            this.GenSetModel01.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel01.TabIndex = 8;
            this.GenSetModel01.Text = "DKC275";
            // 
            // GenSetID01
            // 
            this.GenSetID01.Location = new System.Drawing.Point(206, 145);
            this.GenSetID01.MaxLength = 16;
            this.GenSetID01.Name = "GenSetID01";
            this.GenSetID01.Size = new System.Drawing.Size(70, 21);
            this.GenSetID01.TabIndex = 8;
            this.GenSetID01.Text = "机组1";
            // 
            // GenSetKw01
            // 
            this.GenSetKw01.Location = new System.Drawing.Point(306, 145);
            this.GenSetKw01.MaxLength = 5;
            this.GenSetKw01.Name = "GenSetKw01";
            this.GenSetKw01.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw01.TabIndex = 8;
            this.GenSetKw01.Text = "250";
            this.GenSetKw01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr01
            // 
            this.GenSetAddr01.Location = new System.Drawing.Point(399, 145);
            this.GenSetAddr01.MaxLength = 3;
            this.GenSetAddr01.Name = "GenSetAddr01";
            this.GenSetAddr01.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr01.TabIndex = 8;
            this.GenSetAddr01.Text = "50";
            this.GenSetAddr01.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel02
            // 
            this.GenSetModel02.Location = new System.Drawing.Point(119, 170);
            this.GenSetModel02.MaxLength = 16;
            this.GenSetModel02.Name = "GenSetModel02";
            this.GenSetModel02.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel02.TabIndex = 8;
            this.GenSetModel02.Text = "DKC275";
            // 
            // GenSetID02
            // 
            this.GenSetID02.Location = new System.Drawing.Point(206, 170);
            this.GenSetID02.MaxLength = 16;
            this.GenSetID02.Name = "GenSetID02";
            this.GenSetID02.Size = new System.Drawing.Size(70, 21);
            this.GenSetID02.TabIndex = 8;
            this.GenSetID02.Text = "机组1";
            // 
            // GenSetKw02
            // 
            this.GenSetKw02.Location = new System.Drawing.Point(306, 170);
            this.GenSetKw02.MaxLength = 5;
            this.GenSetKw02.Name = "GenSetKw02";
            this.GenSetKw02.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw02.TabIndex = 8;
            this.GenSetKw02.Text = "250";
            this.GenSetKw02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr02
            // 
            this.GenSetAddr02.Location = new System.Drawing.Point(399, 170);
            this.GenSetAddr02.MaxLength = 3;
            this.GenSetAddr02.Name = "GenSetAddr02";
            this.GenSetAddr02.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr02.TabIndex = 8;
            this.GenSetAddr02.Text = "51";
            this.GenSetAddr02.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel03
            // 
            this.GenSetModel03.Location = new System.Drawing.Point(119, 195);
            this.GenSetModel03.MaxLength = 16;
            this.GenSetModel03.Name = "GenSetModel03";
            this.GenSetModel03.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel03.TabIndex = 8;
            this.GenSetModel03.Text = "DKC275";
            // 
            // GenSetID03
            // 
            this.GenSetID03.Location = new System.Drawing.Point(206, 195);
            this.GenSetID03.MaxLength = 16;
            this.GenSetID03.Name = "GenSetID03";
            this.GenSetID03.Size = new System.Drawing.Size(70, 21);
            this.GenSetID03.TabIndex = 8;
            this.GenSetID03.Text = "机组1";
            // 
            // GenSetKw03
            // 
            this.GenSetKw03.Location = new System.Drawing.Point(306, 195);
            this.GenSetKw03.MaxLength = 5;
            this.GenSetKw03.Name = "GenSetKw03";
            this.GenSetKw03.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw03.TabIndex = 8;
            this.GenSetKw03.Text = "250";
            this.GenSetKw03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr03
            // 
            this.GenSetAddr03.Location = new System.Drawing.Point(399, 195);
            this.GenSetAddr03.MaxLength = 3;
            this.GenSetAddr03.Name = "GenSetAddr03";
            this.GenSetAddr03.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr03.TabIndex = 8;
            this.GenSetAddr03.Text = "52";
            this.GenSetAddr03.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel04
            // 
            this.GenSetModel04.Location = new System.Drawing.Point(119, 220);
            this.GenSetModel04.MaxLength = 16;
            this.GenSetModel04.Name = "GenSetModel04";
            this.GenSetModel04.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel04.TabIndex = 8;
            this.GenSetModel04.Text = "DKC275";
            // 
            // GenSetID04
            // 
            this.GenSetID04.Location = new System.Drawing.Point(206, 220);
            this.GenSetID04.MaxLength = 16;
            this.GenSetID04.Name = "GenSetID04";
            this.GenSetID04.Size = new System.Drawing.Size(70, 21);
            this.GenSetID04.TabIndex = 8;
            this.GenSetID04.Text = "机组1";
            // 
            // GenSetKw04
            // 
            this.GenSetKw04.Location = new System.Drawing.Point(306, 220);
            this.GenSetKw04.MaxLength = 5;
            this.GenSetKw04.Name = "GenSetKw04";
            this.GenSetKw04.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw04.TabIndex = 8;
            this.GenSetKw04.Text = "250";
            this.GenSetKw04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr04
            // 
            this.GenSetAddr04.Location = new System.Drawing.Point(399, 220);
            this.GenSetAddr04.MaxLength = 3;
            this.GenSetAddr04.Name = "GenSetAddr04";
            this.GenSetAddr04.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr04.TabIndex = 8;
            this.GenSetAddr04.Text = "53";
            this.GenSetAddr04.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel05
            // 
            this.GenSetModel05.Location = new System.Drawing.Point(119, 245);
            this.GenSetModel05.MaxLength = 16;
            this.GenSetModel05.Name = "GenSetModel05";
            this.GenSetModel05.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel05.TabIndex = 8;
            this.GenSetModel05.Text = "DKC275";
            // 
            // GenSetID05
            // 
            this.GenSetID05.Location = new System.Drawing.Point(206, 245);
            this.GenSetID05.MaxLength = 16;
            this.GenSetID05.Name = "GenSetID05";
            this.GenSetID05.Size = new System.Drawing.Size(70, 21);
            this.GenSetID05.TabIndex = 8;
            this.GenSetID05.Text = "机组1";
            // 
            // GenSetKw05
            // 
            this.GenSetKw05.Location = new System.Drawing.Point(306, 245);
            this.GenSetKw05.MaxLength = 5;
            this.GenSetKw05.Name = "GenSetKw05";
            this.GenSetKw05.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw05.TabIndex = 8;
            this.GenSetKw05.Text = "250";
            this.GenSetKw05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr05
            // 
            this.GenSetAddr05.Location = new System.Drawing.Point(399, 245);
            this.GenSetAddr05.MaxLength = 3;
            this.GenSetAddr05.Name = "GenSetAddr05";
            this.GenSetAddr05.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr05.TabIndex = 8;
            this.GenSetAddr05.Text = "54";
            this.GenSetAddr05.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel06
            // 
            this.GenSetModel06.Location = new System.Drawing.Point(119, 270);
            this.GenSetModel06.MaxLength = 16;
            this.GenSetModel06.Name = "GenSetModel06";
            this.GenSetModel06.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel06.TabIndex = 8;
            this.GenSetModel06.Text = "DKC275";
            // 
            // GenSetID06
            // 
            this.GenSetID06.Location = new System.Drawing.Point(206, 270);
            this.GenSetID06.MaxLength = 16;
            this.GenSetID06.Name = "GenSetID06";
            this.GenSetID06.Size = new System.Drawing.Size(70, 21);
            this.GenSetID06.TabIndex = 8;
            this.GenSetID06.Text = "机组1";
            // 
            // GenSetKw06
            // 
            this.GenSetKw06.Location = new System.Drawing.Point(306, 270);
            this.GenSetKw06.MaxLength = 5;
            this.GenSetKw06.Name = "GenSetKw06";
            this.GenSetKw06.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw06.TabIndex = 8;
            this.GenSetKw06.Text = "250";
            this.GenSetKw06.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr06
            // 
            this.GenSetAddr06.Location = new System.Drawing.Point(399, 270);
            this.GenSetAddr06.MaxLength = 3;
            this.GenSetAddr06.Name = "GenSetAddr06";
            this.GenSetAddr06.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr06.TabIndex = 8;
            this.GenSetAddr06.Text = "55";
            this.GenSetAddr06.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel07
            // 
            this.GenSetModel07.Location = new System.Drawing.Point(119, 295);
            this.GenSetModel07.MaxLength = 16;
            this.GenSetModel07.Name = "GenSetModel07";
            this.GenSetModel07.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel07.TabIndex = 8;
            this.GenSetModel07.Text = "DKC275";
            // 
            // GenSetID07
            // 
            this.GenSetID07.Location = new System.Drawing.Point(206, 295);
            this.GenSetID07.MaxLength = 16;
            this.GenSetID07.Name = "GenSetID07";
            this.GenSetID07.Size = new System.Drawing.Size(70, 21);
            this.GenSetID07.TabIndex = 8;
            this.GenSetID07.Text = "机组1";
            // 
            // GenSetKw07
            // 
            this.GenSetKw07.Location = new System.Drawing.Point(306, 295);
            this.GenSetKw07.MaxLength = 5;
            this.GenSetKw07.Name = "GenSetKw07";
            this.GenSetKw07.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw07.TabIndex = 8;
            this.GenSetKw07.Text = "250";
            this.GenSetKw07.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr07
            // 
            this.GenSetAddr07.Location = new System.Drawing.Point(399, 295);
            this.GenSetAddr07.MaxLength = 3;
            this.GenSetAddr07.Name = "GenSetAddr07";
            this.GenSetAddr07.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr07.TabIndex = 8;
            this.GenSetAddr07.Text = "56";
            this.GenSetAddr07.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel08
            // 
            this.GenSetModel08.Location = new System.Drawing.Point(119, 320);
            this.GenSetModel08.MaxLength = 16;
            this.GenSetModel08.Name = "GenSetModel08";
            this.GenSetModel08.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel08.TabIndex = 8;
            this.GenSetModel08.Text = "DKC275";
            // 
            // GenSetID08
            // 
            this.GenSetID08.Location = new System.Drawing.Point(206, 320);
            this.GenSetID08.MaxLength = 16;
            this.GenSetID08.Name = "GenSetID08";
            this.GenSetID08.Size = new System.Drawing.Size(70, 21);
            this.GenSetID08.TabIndex = 8;
            this.GenSetID08.Text = "机组1";
            // 
            // GenSetKw08
            // 
            this.GenSetKw08.Location = new System.Drawing.Point(306, 320);
            this.GenSetKw08.MaxLength = 5;
            this.GenSetKw08.Name = "GenSetKw08";
            this.GenSetKw08.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw08.TabIndex = 8;
            this.GenSetKw08.Text = "250";
            this.GenSetKw08.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr08
            // 
            this.GenSetAddr08.Location = new System.Drawing.Point(399, 320);
            this.GenSetAddr08.MaxLength = 3;
            this.GenSetAddr08.Name = "GenSetAddr08";
            this.GenSetAddr08.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr08.TabIndex = 8;
            this.GenSetAddr08.Text = "57";
            this.GenSetAddr08.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel09
            // 
            this.GenSetModel09.Location = new System.Drawing.Point(119, 345);
            this.GenSetModel09.MaxLength = 16;
            this.GenSetModel09.Name = "GenSetModel09";
            this.GenSetModel09.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel09.TabIndex = 8;
            this.GenSetModel09.Text = "DKC275";
            // 
            // GenSetID09
            // 
            this.GenSetID09.Location = new System.Drawing.Point(206, 345);
            this.GenSetID09.MaxLength = 16;
            this.GenSetID09.Name = "GenSetID09";
            this.GenSetID09.Size = new System.Drawing.Size(70, 21);
            this.GenSetID09.TabIndex = 8;
            this.GenSetID09.Text = "机组1";
            // 
            // GenSetKw09
            // 
            this.GenSetKw09.Location = new System.Drawing.Point(306, 345);
            this.GenSetKw09.MaxLength = 5;
            this.GenSetKw09.Name = "GenSetKw09";
            this.GenSetKw09.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw09.TabIndex = 8;
            this.GenSetKw09.Text = "250";
            this.GenSetKw09.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr09
            // 
            this.GenSetAddr09.Location = new System.Drawing.Point(399, 345);
            this.GenSetAddr09.MaxLength = 3;
            this.GenSetAddr09.Name = "GenSetAddr09";
            this.GenSetAddr09.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr09.TabIndex = 8;
            this.GenSetAddr09.Text = "58";
            this.GenSetAddr09.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetModel10
            // 
            this.GenSetModel10.Location = new System.Drawing.Point(119, 370);
            this.GenSetModel10.MaxLength = 16;
            this.GenSetModel10.Name = "GenSetModel10";
            this.GenSetModel10.Size = new System.Drawing.Size(70, 21);
            this.GenSetModel10.TabIndex = 8;
            this.GenSetModel10.Text = "DKC275";
            // 
            // GenSetID10
            // 
            this.GenSetID10.Location = new System.Drawing.Point(206, 370);
            this.GenSetID10.MaxLength = 16;
            this.GenSetID10.Name = "GenSetID10";
            this.GenSetID10.Size = new System.Drawing.Size(70, 21);
            this.GenSetID10.TabIndex = 8;
            this.GenSetID10.Text = "机组1";
            // 
            // GenSetKw10
            // 
            this.GenSetKw10.Location = new System.Drawing.Point(306, 370);
            this.GenSetKw10.MaxLength = 5;
            this.GenSetKw10.Name = "GenSetKw10";
            this.GenSetKw10.Size = new System.Drawing.Size(45, 21);
            this.GenSetKw10.TabIndex = 8;
            this.GenSetKw10.Text = "250";
            this.GenSetKw10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GenSetAddr10
            // 
            this.GenSetAddr10.Location = new System.Drawing.Point(399, 370);
            this.GenSetAddr10.MaxLength = 3;
            this.GenSetAddr10.Name = "GenSetAddr10";
            this.GenSetAddr10.Size = new System.Drawing.Size(33, 21);
            this.GenSetAddr10.TabIndex = 8;
            this.GenSetAddr10.Text = "59";
            this.GenSetAddr10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ModemMode);
            this.groupBox1.Controls.Add(this.TeleNumber);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(16, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 88);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Modem";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.BaudSelection);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(283, 44);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(361, 46);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(357, 149);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 11;
            this.label18.Text = "Kw";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(357, 174);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 11;
            this.label19.Text = "Kw";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(357, 199);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 11;
            this.label20.Text = "Kw";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(357, 224);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 11;
            this.label21.Text = "Kw";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(357, 249);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 11;
            this.label22.Text = "Kw";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(357, 274);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 11;
            this.label23.Text = "Kw";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(357, 299);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 11;
            this.label24.Text = "Kw";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(357, 324);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 12);
            this.label25.TabIndex = 11;
            this.label25.Text = "Kw";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(357, 349);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(17, 12);
            this.label26.TabIndex = 11;
            this.label26.Text = "Kw";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(357, 374);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 12);
            this.label27.TabIndex = 11;
            this.label27.Text = "Kw";
            // 
            // Title
            // 
            this.Title.Location = new System.Drawing.Point(316, 17);
            this.Title.MaxLength = 56;
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(328, 21);
            this.Title.TabIndex = 12;
            this.Title.Text = "   高  级  智  能  水  电  站  监  控  系  统";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(251, 20);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 13;
            this.label28.Text = "电站名称：";
            // 
            // COMSelection0
            // 
            this.COMSelection0.FormattingEnabled = true;
            this.COMSelection0.Items.AddRange(CreateComPortItems());
            this.COMSelection0.Location = new System.Drawing.Point(471, 144);
            this.COMSelection0.Name = "COMSelection0";
            this.COMSelection0.Size = new System.Drawing.Size(58, 20);
            this.COMSelection0.TabIndex = 3;
            // 
            // COMSelection1
            // 
            this.COMSelection1.FormattingEnabled = true;
            this.COMSelection1.Items.AddRange(CreateComPortItems());
            this.COMSelection1.Location = new System.Drawing.Point(471, 169);
            this.COMSelection1.Name = "COMSelection1";
            this.COMSelection1.Size = new System.Drawing.Size(58, 20);
            this.COMSelection1.TabIndex = 14;
            // 
            // COMSelection2
            // 
            this.COMSelection2.FormattingEnabled = true;
            this.COMSelection2.Items.AddRange(CreateComPortItems());
            this.COMSelection2.Location = new System.Drawing.Point(471, 194);
            this.COMSelection2.Name = "COMSelection2";
            this.COMSelection2.Size = new System.Drawing.Size(58, 20);
            this.COMSelection2.TabIndex = 15;
            // 
            // COMSelection3
            // 
            this.COMSelection3.FormattingEnabled = true;
            this.COMSelection3.Items.AddRange(CreateComPortItems());
            this.COMSelection3.Location = new System.Drawing.Point(471, 219);
            this.COMSelection3.Name = "COMSelection3";
            this.COMSelection3.Size = new System.Drawing.Size(58, 20);
            this.COMSelection3.TabIndex = 16;
            // 
            // COMSelection4
            // 
            this.COMSelection4.FormattingEnabled = true;
            this.COMSelection4.Items.AddRange(CreateComPortItems());
            this.COMSelection4.Location = new System.Drawing.Point(471, 244);
            this.COMSelection4.Name = "COMSelection4";
            this.COMSelection4.Size = new System.Drawing.Size(58, 20);
            this.COMSelection4.TabIndex = 17;
            // 
            // COMSelection5
            // 
            this.COMSelection5.FormattingEnabled = true;
            this.COMSelection5.Items.AddRange(CreateComPortItems());
            this.COMSelection5.Location = new System.Drawing.Point(471, 269);
            this.COMSelection5.Name = "COMSelection5";
            this.COMSelection5.Size = new System.Drawing.Size(58, 20);
            this.COMSelection5.TabIndex = 18;
            // 
            // COMSelection6
            // 
            this.COMSelection6.FormattingEnabled = true;
            this.COMSelection6.Items.AddRange(CreateComPortItems());
            this.COMSelection6.Location = new System.Drawing.Point(471, 294);
            this.COMSelection6.Name = "COMSelection6";
            this.COMSelection6.Size = new System.Drawing.Size(58, 20);
            this.COMSelection6.TabIndex = 19;
            // 
            // COMSelection7
            // 
            this.COMSelection7.FormattingEnabled = true;
            this.COMSelection7.Items.AddRange(CreateComPortItems());
            this.COMSelection7.Location = new System.Drawing.Point(471, 319);
            this.COMSelection7.Name = "COMSelection7";
            this.COMSelection7.Size = new System.Drawing.Size(58, 20);
            this.COMSelection7.TabIndex = 20;
            // 
            // COMSelection8
            // 
            this.COMSelection8.FormattingEnabled = true;
            this.COMSelection8.Items.AddRange(CreateComPortItems());
            this.COMSelection8.Location = new System.Drawing.Point(471, 344);
            this.COMSelection8.Name = "COMSelection8";
            this.COMSelection8.Size = new System.Drawing.Size(58, 20);
            this.COMSelection8.TabIndex = 21;
            // 
            // COMSelection9
            // 
            this.COMSelection9.FormattingEnabled = true;
            this.COMSelection9.Items.AddRange(CreateComPortItems());
            this.COMSelection9.Location = new System.Drawing.Point(471, 369);
            this.COMSelection9.Name = "COMSelection9";
            this.COMSelection9.Size = new System.Drawing.Size(58, 20);
            this.COMSelection9.TabIndex = 22;
            // 
            // ComSetUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 404);
            this.ControlBox = false;
            this.Controls.Add(this.COMSelection9);
            this.Controls.Add(this.COMSelection8);
            this.Controls.Add(this.COMSelection7);
            this.Controls.Add(this.COMSelection6);
            this.Controls.Add(this.COMSelection5);
            this.Controls.Add(this.COMSelection4);
            this.Controls.Add(this.COMSelection3);
            this.Controls.Add(this.COMSelection2);
            this.Controls.Add(this.COMSelection1);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.COMSelection0);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GenSetAddr10);
            this.Controls.Add(this.GenSetAddr09);
            this.Controls.Add(this.GenSetAddr08);
            this.Controls.Add(this.GenSetAddr07);
            this.Controls.Add(this.GenSetAddr06);
            this.Controls.Add(this.GenSetAddr05);
            this.Controls.Add(this.GenSetAddr04);
            this.Controls.Add(this.GenSetAddr03);
            this.Controls.Add(this.GenSetAddr02);
            this.Controls.Add(this.GenSetAddr01);
            this.Controls.Add(this.GenSetKw10);
            this.Controls.Add(this.GenSetKw09);
            this.Controls.Add(this.GenSetKw08);
            this.Controls.Add(this.GenSetKw07);
            this.Controls.Add(this.GenSetKw06);
            this.Controls.Add(this.GenSetKw05);
            this.Controls.Add(this.GenSetKw04);
            this.Controls.Add(this.GenSetKw03);
            this.Controls.Add(this.GenSetKw02);
            this.Controls.Add(this.GenSetKw01);
            this.Controls.Add(this.GenSetID10);
            this.Controls.Add(this.GenSetID09);
            this.Controls.Add(this.GenSetID08);
            this.Controls.Add(this.GenSetID07);
            this.Controls.Add(this.GenSetID06);
            this.Controls.Add(this.GenSetID05);
            this.Controls.Add(this.GenSetID04);
            this.Controls.Add(this.GenSetID03);
            this.Controls.Add(this.GenSetID02);
            this.Controls.Add(this.GenSetID01);
            this.Controls.Add(this.GenSetModel10);
            this.Controls.Add(this.GenSetModel09);
            this.Controls.Add(this.GenSetModel08);
            this.Controls.Add(this.GenSetModel07);
            this.Controls.Add(this.GenSetModel06);
            this.Controls.Add(this.GenSetModel05);
            this.Controls.Add(this.GenSetModel04);
            this.Controls.Add(this.GenSetModel03);
            this.Controls.Add(this.GenSetModel02);
            this.Controls.Add(this.GenSetModel01);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ComSetUpCancel);
            this.Controls.Add(this.COmSetUpOK);
            this.Name = "ComSetUp";
            this.Text = "通讯参数设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Hides the dialog first, then copies the control values into the public fields before
        /// saving. Module1.m_ComSetChanged is set to 1 after the fields are updated.
        /// </summary>
        private void COmSetUpOK_Click(object sender, EventArgs e)
        {
            BinaryFormatter binf = new BinaryFormatter();
            // Hiding rather than closing keeps the form and its fields alive, so the same instance
            // can be shown again.
            this.Hide();
            // Copies the edited control values into the fields before anything is saved, so the
            // file below gets the new values.
            UpDateComSet(false);
            Module1.m_ComSetChanged = 1;

            //  把新的数据存储到文件中，以便下次再用
            if (File.Exists("ComSetUpData"))
            {
                // FileMode.Open starts writing at offset 0 and overwrites the existing content in
                // the order the constructor reads it. If the file is missing, the new values stay
                // in memory only.
                FileStream s = File.Open("ComSetUpData", FileMode.Open );
                //  枚举全局变量
                binf.Serialize(s, m_Baudrate);
                binf.Serialize(s, GenSets);
                binf.Serialize(s, m_ModemMode);
                binf.Serialize(s, m_TeleNumber);
                binf.Serialize(s, m_Title);

                // Close flushes the written bytes to disk.
                s.Close();
            }
        }

        /// <summary>
        /// Throws away any edits: the fields are left unchanged and the file is not touched.
        /// </summary>
        private void ComSetUpCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
            // Puts the field values back into the controls so that the next Show displays the last
            // saved values, not the discarded edits.
            UpDateComSet(true);
        }

        /// <summary>
        /// When toControls is true, values go from the fields to the controls. When it is false,
        /// values go from the controls to the fields. The two branches must cover the same set of
        /// values so that a cancel restores everything an OK would save.
        /// </summary>
        public void UpDateComSet(bool toControls)
        {

            // Both branches index GenSets[0..9][0..4]; any change to the table shape must be made
            // in both branches, the constructor defaults and the control grid.
            if (toControls)
            {
                //  往显示界面填充数据
                COMSelection0.Text = GenSets[0][4];
                // Column 4 is the port. Setting Text to a name outside COM1 to COM36 still shows
                // it, because the combo boxes allow free text.
                COMSelection1.Text = GenSets[1][4];
                COMSelection2.Text = GenSets[2][4];
                COMSelection3.Text = GenSets[3][4];
                COMSelection4.Text = GenSets[4][4];
                COMSelection5.Text = GenSets[5][4];
                COMSelection6.Text = GenSets[6][4];
                COMSelection7.Text = GenSets[7][4];
                COMSelection8.Text = GenSets[8][4];
                COMSelection9.Text = GenSets[9][4];

                //  机组型号
                GenSetModel01.Text = GenSets[0][0];
                GenSetModel02.Text = GenSets[1][0];
                GenSetModel03.Text = GenSets[2][0];
                GenSetModel04.Text = GenSets[3][0];
                GenSetModel05.Text = GenSets[4][0];
                GenSetModel06.Text = GenSets[5][0];
                GenSetModel07.Text = GenSets[6][0];
                GenSetModel08.Text = GenSets[7][0];
                GenSetModel09.Text = GenSets[8][0];
                GenSetModel10.Text = GenSets[9][0];
                //  机组编号
                GenSetID01.Text = GenSets[0][1];
                GenSetID02.Text = GenSets[1][1];
                GenSetID03.Text = GenSets[2][1];
                GenSetID04.Text = GenSets[3][1];
                GenSetID05.Text = GenSets[4][1];
                GenSetID06.Text = GenSets[5][1];
                GenSetID07.Text = GenSets[6][1];
                GenSetID08.Text = GenSets[7][1];
                GenSetID09.Text = GenSets[8][1];
                GenSetID10.Text = GenSets[9][1];
                //  额定功率
                GenSetKw01.Text = GenSets[0][2];
                GenSetKw02.Text = GenSets[1][2];
                GenSetKw03.Text = GenSets[2][2];
                GenSetKw04.Text = GenSets[3][2];
                GenSetKw05.Text = GenSets[4][2];
                GenSetKw06.Text = GenSets[5][2];
                GenSetKw07.Text = GenSets[6][2];
                GenSetKw08.Text = GenSets[7][2];
                GenSetKw09.Text = GenSets[8][2];
                GenSetKw10.Text = GenSets[9][2];
                //  通讯地址
                GenSetAddr01.Text = GenSets[0][3];
                GenSetAddr02.Text = GenSets[1][3];
                GenSetAddr03.Text = GenSets[2][3];
                GenSetAddr04.Text = GenSets[3][3];
                GenSetAddr05.Text = GenSets[4][3];
                GenSetAddr06.Text = GenSets[5][3];
                GenSetAddr07.Text = GenSets[6][3];
                GenSetAddr08.Text = GenSets[7][3];
                GenSetAddr09.Text = GenSets[8][3];
                GenSetAddr10.Text = GenSets[9][3];
                //  波特率
                BaudSelection.Text = m_Baudrate;
                //  Modem模式
                ModemMode.Checked = m_ModemMode;
                // The phone number is restored even when modem mode is off, so it keeps its value
                // when the user switches modes.
                TeleNumber.Text = m_TeleNumber;
                //   电站名称
                Title.Text = m_Title;

            }
            else
            {
                //  将界面内容写入数据变量
                //  从界面取得测试参数(将界面上读到的所有数值递交给全局变数)
                GenSets[0][0] = GenSetModel01.Text;
                // These assignments change the existing row arrays, so other code that holds a
                // reference to GenSets sees the edits at once.
                GenSets[1][0] = GenSetModel02.Text;
                GenSets[2][0] = GenSetModel03.Text;
                GenSets[3][0] = GenSetModel04.Text;
                GenSets[4][0] = GenSetModel05.Text;
                GenSets[5][0] = GenSetModel06.Text;
                GenSets[6][0] = GenSetModel07.Text;
                GenSets[7][0] = GenSetModel08.Text;
                GenSets[8][0] = GenSetModel09.Text;
                GenSets[9][0] = GenSetModel10.Text;

                //  机组编号
                GenSets[0][1] = GenSetID01.Text;
                GenSets[1][1] = GenSetID02.Text;
                GenSets[2][1] = GenSetID03.Text;
                GenSets[3][1] = GenSetID04.Text;
                GenSets[4][1] = GenSetID05.Text;
                GenSets[5][1] = GenSetID06.Text;
                GenSets[6][1] = GenSetID07.Text;
                GenSets[7][1] = GenSetID08.Text;
                GenSets[8][1] = GenSetID09.Text;
                GenSets[9][1] = GenSetID10.Text;
                //  额定功率
                GenSets[0][2] = GenSetKw01.Text;
                GenSets[1][2] = GenSetKw02.Text;
                GenSets[2][2] = GenSetKw03.Text;
                GenSets[3][2] = GenSetKw04.Text;
                GenSets[4][2] = GenSetKw05.Text;
                GenSets[5][2] = GenSetKw06.Text;
                GenSets[6][2] = GenSetKw07.Text;
                GenSets[7][2] = GenSetKw08.Text;
                GenSets[8][2] = GenSetKw09.Text;
                GenSets[9][2] = GenSetKw10.Text;
                //  通讯地址
                GenSets[0][3] = GenSetAddr01.Text;
                GenSets[1][3] = GenSetAddr02.Text;
                GenSets[2][3] = GenSetAddr03.Text;
                GenSets[3][3] = GenSetAddr04.Text;
                GenSets[4][3] = GenSetAddr05.Text;
                GenSets[5][3] = GenSetAddr06.Text;
                GenSets[6][3] = GenSetAddr07.Text;
                GenSets[7][3] = GenSetAddr08.Text;
                GenSets[8][3] = GenSetAddr09.Text;
                GenSets[9][3] = GenSetAddr10.Text;

                //  串口选择
                GenSets[0][4] = COMSelection0.Text;
                // The port is taken as typed or selected text, with no check that it is one of the
                // listed names.
                GenSets[1][4] = COMSelection1.Text;
                GenSets[2][4] = COMSelection2.Text;
                GenSets[3][4] = COMSelection3.Text;
                GenSets[4][4] = COMSelection4.Text;
                GenSets[5][4] = COMSelection5.Text;
                GenSets[6][4] = COMSelection6.Text;
                GenSets[7][4] = COMSelection7.Text;
                GenSets[8][4] = COMSelection8.Text;
                GenSets[9][4] = COMSelection9.Text;


                //  波特率
                m_Baudrate = BaudSelection.Text;

                //  Modem模式
                m_ModemMode = ModemMode.Checked;
                // The number is stored whatever the checkbox state.
                m_TeleNumber = TeleNumber.Text;

                //   电站名称
                m_Title = Title.Text;
            }

        }

        }

    /// <summary>
    /// Only lets BinaryFormatter deserialize the exact types this dialog writes. It compares the
    /// type name only; the assembly name is ignored.
    /// </summary>
    sealed class ComSetUpDataBinder : SerializationBinder
    {
        /// <summary>
        /// Called by the formatter for each type it finds in the stream; the returned Type decides
        /// what object is built.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Checks are full CLR names, such as System.String and System.Boolean; arrays match by
            // names such as System.String[] and System.String[][].
            if (typeName == typeof(string).FullName) return typeof(string);
            if (typeName == typeof(bool).FullName) return typeof(bool);
            if (typeName == typeof(string[]).FullName) return typeof(string[]);
            if (typeName == typeof(string[][]).FullName) return typeof(string[][]);
            // Any other name stops deserialization. In the constructor this reaches the catch,
            // which disposes the form and rethrows.
            throw new SerializationException("ComSetUpData: unexpected type " + typeName);
        }
    }
    }
