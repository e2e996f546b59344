/*
 * Tests of RYGL that seed rows straight through Npgsql, set the static user and meeting, open the
 * window, press its buttons and check controls, static fields and database rows. A 50 ms WinForms
 * timer answers each message box with the chosen result and records it, so modal boxes never stall
 * a test and the exact messages can be asserted. Open must run before Get, Click or Grid, which
 * search the form it stores.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace brivatro.Tests
{
    // Drives the window as Program joins it, on the stand-in database; each test makes its own user, regions and rows.
    public class RYGLTests : IDisposable
    {
        /// <summary>
        /// Ten hex characters of a fresh GUID after "t", used as login, region prefix and meeting
        /// ID so one test's rows stay apart from another's.
        /// </summary>
        private readonly string user = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// Each message box shown, as "caption:text".
        /// </summary>
        private readonly List<string> boxes = new List<string>();
        /// <summary>
        /// Boxes already answered; a box still open on a later tick is not recorded twice.
        /// </summary>
        private readonly List<Form> answered = new List<Form>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it still fires while a modal box runs its
        /// own message loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        /// <summary>
        /// Tests switch this to Yes or No before a click that asks for confirmation.
        /// </summary>
        private DialogResult answer = DialogResult.OK;
        private RYGL form;

        public RYGLTests()
        {
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches first, because answering a box closes it and changes
                // OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !answered.Contains(f)).ToList())
                {
                    answered.Add(box);
                    boxes.Add(box.Text + ":" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    // Setting DialogResult on the modal box closes it and returns this value to
                    // the caller.
                    box.DialogResult = answer;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Seeded rows are not deleted; the random user keeps them out of later tests.
        /// </summary>
        public void Dispose()
        {
            timer.Dispose();
            if (form != null)
            {
                form.Dispose();
            }
        }

        private static object Db(string sql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Lyyenroll"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                conn.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("p" + i, values[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        private string Region(string name, bool visible)
        {
            // The new ID is the table's highest plus one (1 on an empty table). A UserQX row links
            // the region to the user, which is what makes it visible.
            object id = Db("insert into dbo.\"T_DSJ_DXPT_UserCS\" select coalesce(max(ID), 0) + 1, @p0 from dbo.\"T_DSJ_DXPT_UserCS\" returning ID", user + name);
            if (visible)
            {
                Db("insert into dbo.\"T_DSJ_DXPT_UserQX\" values (@p0, @p1)", id, user);
            }
            return user + name;
        }

        /// <summary>
        /// The sign-up time is set the given number of days before now; the new row's ID is
        /// returned as text.
        /// </summary>
        private string Person(string name, string region, int days = 1, int identity = 0, string mobile = "13800000000", string sfz = "110101199001010011", string wd = "网点")
        {
            return Db("insert into dbo.\"Velmetra_BMMX\" (姓名, identity, 大区, 手机号, 身份证, 网点, 报名时间) values (@p0, @p1, @p2, @p3, @p4, @p5, now() - @p6 * interval '1 day') returning ID",
                name, identity, region, mobile, sfz, wd, days).ToString();
        }

        private string Meeting()
        {
            // The meeting gets the user as its ID, name 年会 and type 培训, which the link test
            // expects as "年会(培训)".
            Db("insert into dbo.\"Velmetra_MTMX\" (MTID, MTName, MTLX) values (@p0, '年会', '培训')", user);
            return user;
        }

        /// <summary>
        /// The statics are set before the form is built, as Program does before Application.Run.
        /// </summary>
        private RYGL Open(string mtid)
        {
            MYSQL.Admin = user;
            RYGL.MTID = mtid;
            form = new RYGL();
            form.Show();
            return form;
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches nested controls; a missing name throws on [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        private void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        private string[] Grid(string column)
        {
            // Cell values are read in display order, so the order asserted is the grid's order.
            return Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        [Fact]
        public void StartPutsUserAndMeetingInPlaceAndOpensTheWindow()
        {
            Region("华北", true);
            string seen = null;
            Timer close = new Timer { Interval = 200 };
            close.Tick += (s, e) =>
            {
                close.Stop();
                Form window = Application.OpenForms.Cast<Form>().First(f => f is RYGL);
                seen = MYSQL.Admin + "|" + RYGL.MTID + "|" + window.Text + "|" + (window.Icon != null) + "|" + ((ComboBox)window.Controls.Find("SQlist", true)[0]).Items.Count;
                window.Close();
            };
            close.Start();
            // Runs the real Main; the timer above closes the window after 200 ms, which ends
            // Application.Run so Invoke returns. The 2 items are 全部 plus the one region.
            typeof(RYGL).Assembly.EntryPoint.Invoke(null, new object[] { new[] { user, "M9" } });
            Assert.Equal(user + "|M9|会议关联|True|2", seen);
            Assert.Empty(boxes);
        }

        [Fact]
        public void OpenSetsDefaultsAndTheUsersRegions()
        {
            Region("华东", true);
            Region("华北", true);
            Region("华南", false);
            Open("M1");
            // The default range runs from ten days back to one second before tomorrow, i.e.
            // 23:59:59 today.
            Assert.Equal(DateTime.Today.AddDays(-10), Get<DateTimePicker>("ksdt").Value);
            Assert.Equal(DateTime.Today.AddDays(1).AddSeconds(-1), Get<DateTimePicker>("jsdt").Value);
            Assert.Equal("全部", Get<ComboBox>("RYLX").Text);
            // 华南 has no UserQX row, so only the two linked regions follow 全部, in insertion order.
            Assert.Equal(new[] { "全部", user + "华东", user + "华北" }, Get<ComboBox>("SQlist").Items.Cast<object>().Select(i => Get<ComboBox>("SQlist").GetItemText(i)));
            Assert.Equal("Calmness.ssk", ((Sunisoft.IrisSkin.SkinEngine)typeof(RYGL).GetField("skinEngine1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SkinFile);
            Assert.True(Get<DataGridView>("dataGridView1").ReadOnly);
            Assert.Equal(DataGridViewSelectionMode.FullRowSelect, Get<DataGridView>("dataGridView1").SelectionMode);
            Assert.Empty(boxes);
        }

        [Fact]
        public void QueryListsTheRecentPeopleOfTheUsersRegionsNewestFirst()
        {
            string north = Region("华北", true), east = Region("华东", true), south = Region("华南", false);
            string first = Person("甲", north, 1), second = Person("乙", east, 2);
            // 丙 drops out because its region is hidden, 丁 because 20 days falls outside the
            // default ten-day range; 甲 (1 day) comes before 乙 (2 days).
            Person("丙", south, 1);
            Person("丁", north, 20);
            Open("M1");
            Click("SelectDXJL");
            Assert.Equal(new[] { "甲", "乙" }, Grid("姓名"));
            Assert.Equal("(" + first + "," + second + ")", RYGL.IDlist);
            Assert.Equal("2", RYGL.GLnum);
            Assert.Equal("报名人员明细：   报名人数：2人", Get<GroupBox>("groupBox1").Text);
            Assert.Empty(boxes);
        }

        [Fact]
        public void EachFilterNarrowsTheQuery()
        {
            string north = Region("华北", true), east = Region("华东", true);
            // Each later row differs from this one in exactly one field, so every filter must
            // apply for only one row to remain.
            Person("张三", north, 1, 2, "13912345678", "110105199001011234", "朝阳网点");
            Person("李四", north, 1, 2, "13912345678", "110105199001011234", "朝阳网点");
            Person("张三", north, 1, 1, "13912345678", "110105199001011234", "朝阳网点");
            Person("张三", east, 1, 2, "13912345678", "110105199001011234", "朝阳网点");
            Person("张三", north, 1, 2, "13800000000", "110105199001011234", "朝阳网点");
            Person("张三", north, 1, 2, "13912345678", "320101199001010000", "朝阳网点");
            Person("张三", north, 1, 2, "13912345678", "110105199001011234", "海淀网点");
            Open("M1");
            Get<TextBox>("Fname").Text = "张";
            // Index 3 picks the type stored as identity 2, as the 人员类型 check shows; SQlist index 1
            // is north, the first region added.
            Get<ComboBox>("RYLX").SelectedIndex = 3;
            Get<ComboBox>("SQlist").SelectedIndex = 1;
            Get<TextBox>("Fmobile").Text = "1234";
            Get<TextBox>("FSFZ").Text = "1011234";
            Get<TextBox>("WD").Text = "朝阳";
            Click("SelectDXJL");
            Assert.Equal("1", RYGL.GLnum);
            Assert.Equal(new[] { "2" }, Grid("人员类型"));
            Assert.Empty(boxes);
        }

        [Fact]
        public void NothingFoundWarnsAndAQuoteInAFieldDoesNotBreakTheQuery()
        {
            string north = Region("华北", true);
            Open("M1");
            Get<TextBox>("Fname").Text = "O'Neil";
            Click("SelectDXJL");
            // Substring matches such as "1234" in 13912345678 are enough for the filters.
            Assert.Equal(new[] { "提示:未查询到符合条件报名人员明细！    " }, boxes);
            Assert.Null(Get<DataGridView>("dataGridView1").DataSource);
            Assert.Equal("参会人员明细", Get<GroupBox>("groupBox1").Text);
            // The earlier failed search still leaves the form usable; the second query succeeds
            // and adds no box.
            Person("O'Neil", north);
            Click("SelectDXJL");
            Assert.Equal(new[] { "O'Neil" }, Grid("姓名"));
            Assert.Single(boxes);
        }

        [Fact]
        public void RefreshPutsTheFormBackToItsDefaults()
        {
            Person("甲", Region("华北", true));
            Open("M1");
            Click("SelectDXJL");
            Get<DateTimePicker>("ksdt").Value = DateTime.Today.AddDays(-100);
            Get<TextBox>("Fname").Text = "甲";
            Get<TextBox>("Fmobile").Text = "138";
            Get<TextBox>("FSFZ").Text = "110";
            Get<TextBox>("WD").Text = "网";
            Get<ComboBox>("RYLX").SelectedIndex = 2;
            Get<ComboBox>("SQlist").SelectedIndex = 1;
            // button1 resets every filter and clears the grid, IDlist and GLnum.
            Click("button1");
            Assert.Equal(DateTime.Today.AddDays(-10), Get<DateTimePicker>("ksdt").Value);
            Assert.Equal("", Get<TextBox>("Fname").Text + Get<TextBox>("Fmobile").Text + Get<TextBox>("FSFZ").Text + Get<TextBox>("WD").Text);
            Assert.Equal(0, Get<ComboBox>("RYLX").SelectedIndex);
            Assert.Equal(0, Get<ComboBox>("SQlist").SelectedIndex);
            Assert.Null(Get<DataGridView>("dataGridView1").DataSource);
            Assert.Equal("", RYGL.IDlist);
            Assert.Equal("0", RYGL.GLnum);
            Assert.Equal("人员明细：", Get<GroupBox>("groupBox1").Text);
        }

        [Fact]
        public void LinkAfterYesLinksThePeopleRunsTheProcedureAndCloses()
        {
            string north = Region("华北", true);
            Person("甲", north);
            Person("乙", north);
            Open(Meeting());
            Click("SelectDXJL");
            answer = DialogResult.Yes;
            Click("button2");
            Assert.Equal(2, boxes.Count);
            Assert.Contains("会议名称：年会(培训)\r\n关联人数：2", boxes[0]);
            Assert.Equal("提示:参会人员与会议关联成功！      \r\n\r\n关联成功人数：2", boxes[1]);
            // count(*) is bigint in PostgreSQL, hence 2L; RS comes back as an int.
            Assert.Equal(2L, Db("select count(*) from dbo.\"Velmetra_MTRY\" where MTID = @p0", user));
            Assert.Equal(2, Db("select RS from dbo.\"Velmetra_MTMX\" where MTID = @p0", user));
            Assert.False(form.Visible);
        }

        [Fact]
        public void LinkRefusesWithoutMeetingOrPeopleAndChangesNothingOnNoOrWhenNoneLinked()
        {
            string north = Region("华北", true);
            string id = Person("甲", north);
            Open(null);
            // With no meeting, the link refuses; with a meeting but no query yet, it asks for one.
            Click("button2");
            RYGL.MTID = Meeting();
            Click("button2");
            Click("SelectDXJL");
            answer = DialogResult.No;
            Click("button2");
            Assert.Null(Db("select ID from dbo.\"Velmetra_MTRY\" where MTID = @p0", user));
            // Deleting the only person after the query leaves nothing to link, so a Yes ends in
            // the retry message.
            Db("delete from dbo.\"Velmetra_BMMX\" where ID = @p0", int.Parse(id));
            answer = DialogResult.Yes;
            Click("button2");
            // Substring(3) drops the three-character 提示: caption; the five boxes are invalid ID,
            // query first, confirm (No), confirm (Yes) and retry.
            Assert.Equal(new[] { "会议ID无效！        ", "请查询需要关联的参会人员！         " }, boxes.Take(2).Select(b => b.Substring(3)));
            Assert.StartsWith("提示:请确认是否将列表内以下人员与会议关联？", boxes[2]);
            Assert.Equal("提示:参会人员与会议关联，请重试！", boxes.Last());
            Assert.Equal(5, boxes.Count);
            Assert.True(form.Visible);
            Click("SelectDXJL");
            Click("button2");
            Assert.Equal("提示:请查询需要关联的参会人员！         ", boxes.Last());
        }

        [Fact]
        public void ADatabaseErrorIsShownByTheHandlerThatMetIt()
        {
            Open("M1");
            // Rows of type 83 are moved aside so the query hits a database error; finally restores
            // them even if Click throws.
            Db("update dbo.velmetra_config set type = -83 where type = 83");
            try
            {
                Click("SelectDXJL");
            }
            finally
            {
                Db("update dbo.velmetra_config set type = 83 where type = -83");
            }
            // Exactly one box is shown, and GLnum stays at its reset value.
            Assert.StartsWith("提示:", Assert.Single(boxes));
            Assert.Equal("0", RYGL.GLnum);
        }

        [Fact]
        public void ExitClosesAndClearsTheSharedState()
        {
            Person("甲", Region("华北", true));
            Open("M1");
            Click("SelectDXJL");
            // button3 hides the form and resets IDlist, GLnum and MTID.
            Click("button3");
            Assert.False(form.Visible);
            Assert.Equal("", RYGL.IDlist);
            Assert.Equal("0", RYGL.GLnum);
            Assert.Equal("", RYGL.MTID);
        }
    }
}
