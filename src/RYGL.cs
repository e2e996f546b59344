/*
 * Lets the user filter registration records by date range, name, person type, region, phone, ID
 * card and outlet, then link every listed person to the meeting held in MTID. Load and the refresh
 * button reset the filters and fill the region list from the current admin's permissions. The
 * query button runs a SQL template read from the config table, appends filter clauses, and stores
 * the resulting IDs and count in the static IDlist and GLnum. The link button needs a non-empty
 * MTID and a GLnum other than "0", runs a second config template with the meeting, admin and ID
 * list, and closes the form on success. Closing resets all three statics.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Sunisoft.IrisSkin;
using System.Data;

namespace brivatro
{
    public class RYGL : Form
    {
        /// <summary>
        /// Meeting the listed people get linked to; button2 rejects null or empty, and FormClosed
        /// clears it to empty.
        /// </summary>
        public static string MTID;
        /// <summary>
        /// Parenthesised, quote-escaped, comma-joined IDs of the last query, e.g. rows with IDs 5
        /// and 9 give "(5,9)"; empty string when no rows are held.
        /// </summary>
        public static object IDlist;
        /// <summary>
        /// Row count of the last query as text; "0" means nothing to link and makes button2 stop
        /// early.
        /// </summary>
        public static string GLnum;
        private GroupBox groupBox2;
        private TextBox WD;
        private Label label8;
        private Label label6;
        private ComboBox SQlist;
        private ComboBox RYLX;
        private Label label2;
        private TextBox FSFZ;
        private Label label4;
        private Button button3;
        private DateTimePicker ksdt;
        private Label KSDT01;
        private DateTimePicker jsdt;
        private Label label11;
        private Button button2;
        private Button button1;
        private Button SelectDXJL;
        private TextBox Fmobile;
        private Label label1;
        private TextBox Fname;
        private Label label3;
        private GroupBox groupBox1;
        private DataGridView dataGridView1;
        private SkinEngine skinEngine1;
        /// <summary>
        /// IDs of the last query's rows, cleared and rebuilt on each query; IDlist is derived from
        /// it.
        /// </summary>
        public List<string> list = new List<string>();
        private System.ComponentModel.IContainer components = null;

        public RYGL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the skin, date defaults, grid appearance and region list; any failure is shown
        /// in a warning box instead of propagating.
        /// </summary>
        private void RYGL_Load(object sender, EventArgs e)
        {
            try
            {
                skinEngine1.SkinFile = "Calmness.ssk";

                ksdt.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                jsdt.CustomFormat = "yyyy-MM-dd HH:mm:ss";

                // ToLongDateString drops the time, so the default window runs from midnight ten
                // days back to the last second of today; on day D it starts at D−10 00:00:00. The
                // text is parsed back with the current culture.
                ksdt.Value = Convert.ToDateTime(DateTime.Now.Date.AddDays(-10).ToLongDateString() + "  00:00:00");
                jsdt.Value = Convert.ToDateTime(DateTime.Now.ToLongDateString() + "  23:59:59");
                this.RYLX.SelectedIndex = 0;
                IDlist = "";
                GLnum = "0";

                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dataGridView1.ReadOnly = true;
                dataGridView1.RowHeadersVisible = false;
                dataGridView1.AllowUserToAddRows = false;
                dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dataGridView1.Font = new Font("微软雅黑", 11f);
                dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
                dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.DefaultCellStyle.SelectionBackColor = Color.CornflowerBlue;

                // Region list: the regions granted to the admin through the permission table, plus
                // a row with ID 0 for all. SelectDXJL treats index 0 as no region filter, so that
                // row has to land at index 0.
                String strs = "select  ID,QY    from   [dbo].[T_DSJ_DXPT_UserCS]  WHERE   ID  IN (select   [QXID]  as  ID  from  [dbo].[T_DSJ_DXPT_UserQX] WHERE  [UserID]='" + SqlText(MYSQL.Admin) + "' ) \r\n" +
                               "union\r\nselect  0  as  ID ,'全部' as QY\r\norder  by  ID  ";

                SQlist.DataSource = MYSQL.dt(strs);
                SQlist.DisplayMember = "QY";              //设置要显示的数据列表名
                SQlist.ValueMember = "ID";             //设置为这个数据列表中的某个列表的值
                WD.Text = "";
            }
            catch (Exception ex)
            { 
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Refresh restores the same defaults as Load and also clears the grid, IDlist and GLnum,
        /// so linking needs a new query.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                ksdt.CustomFormat = "yyyy-MM-dd HH:mm:ss";
                jsdt.CustomFormat = "yyyy-MM-dd HH:mm:ss";

                ksdt.Value = Convert.ToDateTime(DateTime.Now.Date.AddDays(-10).ToLongDateString() + "  00:00:00");
                jsdt.Value = Convert.ToDateTime(DateTime.Now.ToLongDateString() + "  23:59:59");
                FSFZ.Text = "";
                Fname.Text = "";
                Fmobile.Text = "";


                String strs = "select  ID,QY    from   [dbo].[T_DSJ_DXPT_UserCS]  WHERE   ID  IN (select   [QXID]  as  ID  from  [dbo].[T_DSJ_DXPT_UserQX] WHERE  [UserID]='" + SqlText(MYSQL.Admin) + "' ) \r\n" + 
                               "union\r\nselect  0  as  ID ,'全部' as QY\r\norder  by  ID  ";

                SQlist.DataSource = MYSQL.dt(strs);
                SQlist.DisplayMember = "QY";
                SQlist.ValueMember = "ID";
                WD.Text = "";

                this.RYLX.SelectedIndex = 0;
                IDlist = "";
                GLnum = "0";
                dataGridView1.DataSource = null;
                groupBox1.Text = "人员明细：";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SelectDXJL_Click(object sender, EventArgs e)
        {
            try
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                // The base SELECT is stored in the config table. Its {0} placeholder receives the
                // escaped admin name, and it must leave a WHERE clause open for the and-conditions
                // appended below. The result needs an ID column.
                String sqls = "SELECT  value  FROM [Lyyenroll].[dbo].[velmetra_config]  where   [type]=83";
                strSql.AppendFormat(MYSQL.Scalar(sqls), SqlText(MYSQL.Admin));


                strSql.Append("and   A.报名时间 >='" + this.ksdt.Value.ToString() + "' and  A.报名时间 <='" + this.jsdt.Value.ToString() + "'");

                if (this.Fname.Text.Trim() != "")
                {
                    strSql.Append("  and     A.[姓名]  like  '%" + SqlText(this.Fname.Text.Trim()) + "%'");
                }
                // Person type maps to identity as index minus one: index 0 adds no filter, and
                // index 3 gives identity = 2, so the RYLX item order fixes the codes.
                if ((this.RYLX.SelectedIndex > 0))
                {
                    strSql.Append("  and     A.[identity]=" + (this.RYLX.SelectedIndex - 1));
                }
                // Filters on the displayed region name, not its ID.
                if ((this.SQlist.SelectedIndex != 0))
                {
                    strSql.Append("  and     A.[大区]='" + SqlText(this.SQlist.Text.Trim()) + "'");
                }
                if (this.Fmobile.Text.Trim() != "")
                {
                    strSql.Append("  and     A.[手机号]  like   '%" + SqlText(this.Fmobile.Text.Trim()) + "%'");
                }
                if (this.FSFZ.Text.Trim() != "")
                {
                    strSql.Append("  and      A.[身份证]  like   '%" + SqlText(this.FSFZ.Text.Trim()) + "%'");
                }
                if (this.WD.Text.Trim() != "")
                {
                    strSql.Append("  and      A.[网点]  like   '%" + SqlText(this.WD.Text.Trim()) + "%'");
                }
                strSql.Append("    order    by   A.报名时间   DESC  ");

                System.Data.DataTable DT = MYSQL.dt(strSql.ToString());

                // An empty result also clears the IDs and count, so a stale list can't be linked
                // after a query that found nobody.
                if (DT.Rows.Count == 0)
                {
                    list.Clear();
                    IDlist = "";
                    GLnum = "0";
                    dataGridView1.DataSource = null;
                    groupBox1.Text = "参会人员明细";
                    MessageBox.Show("未查询到符合条件报名人员明细！    ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                { 
                    // Clearing the source first drops the previous binding before the new table is
                    // bound.
                    this.dataGridView1.DataSource = null;
                    this.dataGridView1.DataSource = DT;

                    list.Clear();
                    for (int i = 0; i < DT.Rows.Count; i++)
                    {
                        list.Add(DT.Rows[i]["ID"].ToString());
                    }
                    // Each ID is escaped with SqlText before joining.
                    IDlist = "(" + string.Join(",", list.ConvertAll<string>(SqlText).ToArray()) + ")";
                    GLnum = DT.Rows.Count.ToString();

                    groupBox1.Text = "报名人员明细：   报名人数：" + DT.Rows.Count.ToString() + "人";

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Both guards return before any database call.
                if (string.IsNullOrEmpty(MTID))
                {
                     MessageBox.Show("会议ID无效！        ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (GLnum == "0")
                {
                    MessageBox.Show("请查询需要关联的参会人员！         ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                String strs = "SELECT   MTName+'('+MTLX+')'  FROM [Lyyenroll].[dbo].[Velmetra_MTMX]  where  MTID='" + SqlText(MTID) + "'";
                String meetingDetail = MYSQL.Scalar(strs);

                DialogResult dr = MessageBox.Show("请确认是否将列表内以下人员与会议关联？  \r\n\r\n会议名称：" + meetingDetail + "\r\n关联人数：" + GLnum,
                       "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (dr == DialogResult.Yes)
                {
                    String sqls0 = "SELECT  value  FROM [Lyyenroll].[dbo].[velmetra_config]  where   [type]=86";

                    System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                    // Template 86 receives the escaped meeting ID as {0}, the escaped admin as {1}
                    // and IDlist as built by the last query as {2}.
                    strSql.AppendFormat(MYSQL.Scalar(sqls0), SqlText(MTID), SqlText(MYSQL.Admin), IDlist);
                    // The affected-row total is divided by three with integer division, e.g. 7
                    // rows give 2, and anything under 3 gives 0, which takes the failure branch.
                    int linkedCount = MYSQL.NonQuery(strSql.ToString())/3;

                    if (linkedCount >=1)
                    {
                        MessageBox.Show("参会人员与会议关联成功！      \r\n\r\n关联成功人数：" + linkedCount, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // Only after a successful link does the stored procedure run with the
                        // meeting and admin. The form then closes, which resets the statics
                        // through FormClosed.
                        string Spname = "EXEC    [Lyyenroll].[dbo].[Velmetra_Meeting_GX]   '" + SqlText(MTID) + "','" + SqlText(MYSQL.Admin) + "'";
                        MYSQL.NonQuery(Spname);

                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("参会人员与会议关联，请重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the shared statics so a later instance starts without a meeting or a previous
        /// result.
        /// </summary>
        private void RYGL_FormClosed(object sender, FormClosedEventArgs e)
        {
            IDlist = "";
            GLnum = "0";
            MTID = "";
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires Load, FormClosed and the four buttons' Click
        /// handlers. The RYLX items are listed in the order that SelectDXJL turns into identity
        /// codes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RYGL));
            this.groupBox2 = new GroupBox();
            this.WD = new TextBox();
            this.label8 = new Label();
            this.label6 = new Label();
            this.SQlist = new ComboBox();
            this.RYLX = new ComboBox();
            this.label2 = new Label();
            this.FSFZ = new TextBox();
            this.label4 = new Label();
            this.button3 = new Button();
            this.ksdt = new DateTimePicker();
            this.KSDT01 = new Label();
            this.jsdt = new DateTimePicker();
            this.label11 = new Label();
            this.button2 = new Button();
            this.button1 = new Button();
            this.SelectDXJL = new Button();
            this.Fmobile = new TextBox();
            this.label1 = new Label();
            this.Fname = new TextBox();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new DataGridView();
            this.skinEngine1 = new SkinEngine(this);
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.WD);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.SQlist);
            this.groupBox2.Controls.Add(this.RYLX);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.FSFZ);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.ksdt);
            this.groupBox2.Controls.Add(this.KSDT01);
            this.groupBox2.Controls.Add(this.jsdt);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.SelectDXJL);
            this.groupBox2.Controls.Add(this.Fmobile);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.Fname);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new Point(8, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(1200, 126);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "参会人员查询";
            // 
            // WD
            // 
            this.WD.Location = new Point(65, 76);
            this.WD.Name = "WD";
            this.WD.Size = new Size(146, 26);
            this.WD.TabIndex = 75;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 80);
            this.label8.MaximumSize = new Size(90, 20);
            this.label8.Name = "label8";
            this.label8.Size = new Size(51, 20);
            this.label8.TabIndex = 74;
            this.label8.Text = "网点：";
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 35);
            this.label6.MaximumSize = new Size(90, 20);
            this.label6.Name = "label6";
            this.label6.Size = new Size(51, 20);
            this.label6.TabIndex = 72;
            this.label6.Text = "司区：";
            // 
            // SQlist
            // 
            this.SQlist.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SQlist.FormattingEnabled = true;
            this.SQlist.Location = new Point(65, 32);
            this.SQlist.MaximumSize = new Size(200, 0);
            this.SQlist.Name = "SQlist";
            this.SQlist.Size = new Size(146, 28);
            this.SQlist.TabIndex = 73;
            // 
            // RYLX
            // 
            this.RYLX.FormattingEnabled = true;
            this.RYLX.Items.AddRange(new object[] {
            "全部",
            "网点经理",
            "零售商",
            "农户",
            "业务经理",
            "专家"});
            this.RYLX.Location = new Point(309, 74);
            this.RYLX.Name = "RYLX";
            this.RYLX.Size = new Size(120, 28);
            this.RYLX.TabIndex = 71;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(224, 79);
            this.label2.MaximumSize = new Size(90, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(79, 20);
            this.label2.TabIndex = 70;
            this.label2.Text = "人员类型：";
            // 
            // FSFZ
            // 
            this.FSFZ.Location = new Point(517, 32);
            this.FSFZ.Name = "FSFZ";
            this.FSFZ.Size = new Size(145, 26);
            this.FSFZ.TabIndex = 69;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(446, 35);
            this.label4.MaximumSize = new Size(90, 20);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 20);
            this.label4.TabIndex = 68;
            this.label4.Text = "身份证：";
            // 
            // button3
            // 
            this.button3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button3.Location = new Point(1086, 70);
            this.button3.MaximumSize = new Size(90, 50);
            this.button3.Name = "button3";
            this.button3.Size = new Size(89, 40);
            this.button3.TabIndex = 67;
            this.button3.Text = "退出";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // ksdt
            // 
            this.ksdt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.ksdt.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ksdt.Location = new Point(766, 32);
            this.ksdt.MaximumSize = new Size(200, 28);
            this.ksdt.Name = "ksdt";
            this.ksdt.Size = new Size(130, 26);
            this.ksdt.TabIndex = 65;
            // 
            // KSDT01
            // 
            this.KSDT01.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.KSDT01.AutoSize = true;
            this.KSDT01.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.KSDT01.Location = new Point(681, 35);
            this.KSDT01.MaximumSize = new Size(103, 29);
            this.KSDT01.Name = "KSDT01";
            this.KSDT01.Size = new Size(79, 20);
            this.KSDT01.TabIndex = 66;
            this.KSDT01.Text = "开始日期：";
            this.KSDT01.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // jsdt
            // 
            this.jsdt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.jsdt.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.jsdt.Location = new Point(766, 79);
            this.jsdt.MaximumSize = new Size(200, 28);
            this.jsdt.Name = "jsdt";
            this.jsdt.Size = new Size(130, 26);
            this.jsdt.TabIndex = 63;
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new Point(681, 81);
            this.label11.MaximumSize = new Size(103, 29);
            this.label11.Name = "label11";
            this.label11.Size = new Size(79, 20);
            this.label11.TabIndex = 64;
            this.label11.Text = "结束日期：";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button2.Location = new Point(943, 74);
            this.button2.MaximumSize = new Size(90, 50);
            this.button2.Name = "button2";
            this.button2.Size = new Size(89, 40);
            this.button2.TabIndex = 55;
            this.button2.Text = "关联";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.Location = new Point(1086, 20);
            this.button1.MaximumSize = new Size(90, 50);
            this.button1.Name = "button1";
            this.button1.Size = new Size(89, 40);
            this.button1.TabIndex = 54;
            this.button1.Text = "刷新";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // SelectDXJL
            // 
            this.SelectDXJL.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.SelectDXJL.Location = new Point(943, 20);
            this.SelectDXJL.MaximumSize = new Size(90, 50);
            this.SelectDXJL.Name = "SelectDXJL";
            this.SelectDXJL.Size = new Size(89, 40);
            this.SelectDXJL.TabIndex = 53;
            this.SelectDXJL.Text = "查询";
            this.SelectDXJL.UseVisualStyleBackColor = true;
            this.SelectDXJL.Click += new EventHandler(this.SelectDXJL_Click);
            // 
            // Fmobile
            // 
            this.Fmobile.Location = new Point(517, 77);
            this.Fmobile.Name = "Fmobile";
            this.Fmobile.Size = new Size(145, 26);
            this.Fmobile.TabIndex = 52;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(446, 79);
            this.label1.MaximumSize = new Size(90, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 20);
            this.label1.TabIndex = 51;
            this.label1.Text = "手机号：";
            // 
            // Fname
            // 
            this.Fname.Location = new Point(309, 32);
            this.Fname.Name = "Fname";
            this.Fname.Size = new Size(120, 26);
            this.Fname.TabIndex = 50;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(232, 36);
            this.label3.MaximumSize = new Size(90, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(71, 20);
            this.label3.TabIndex = 49;
            this.label3.Text = "姓     名：";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new Point(8, 142);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(1200, 462);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = SystemColors.ActiveBorder;
            this.dataGridView1.Location = new Point(7, 16);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(1187, 440);
            this.dataGridView1.TabIndex = 0;
            // 
            // skinEngine1
            // 
            this.skinEngine1.SerialNumber = "";
            this.skinEngine1.SkinFile = null;
            // 
            // RYGL
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1216, 614);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "RYGL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会议关联";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.RYGL_FormClosed);
            this.Load += new EventHandler(this.RYGL_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
