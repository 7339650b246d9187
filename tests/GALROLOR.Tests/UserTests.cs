/*
 * Tests the login dialog and the user setup dialogs against a fresh temporary database and a
 * deleted SystemConfig.ini, driving the forms through their private handlers and fields by
 * reflection. Users are seeded through HCOperaDB with names and passwords passed through
 * SymmetricMethod.Encrypto, the same encoding the Check helper hands to CheckUser, so stored rows
 * and lookups match. Message boxes raised by the handlers are closed by TestSupport.Answering, and
 * the label texts it collects are compared. Each test calls NewDatabase before using HCOperaDB,
 * because that sets the connection string the database helper uses.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataDoWith;
using SqlLiteHelper;
using Xunit;

namespace GALROLOR.Tests
{
    public class UserTests
    {
        static void Call(object o, string name)
        {
            // The handlers take a sender and event args, so the two values go through as the
            // params array: a null sender and empty args.
            TestSupport.Call(o, name, null, EventArgs.Empty);
        }

        static string Enc(string s) { return new SymmetricMethod().Encrypto(s); }

        /// <summary>Types name and password into a new LoginPanel and presses Login.</summary>
        static LoginPanel Login(UserInfo user, string name, string pwd)
        {
            // The assertions later read the caller's UserInfo, so the login has to fill in the
            // object it is given.
            var panel = new LoginPanel(ref user);
            TestSupport.Field<TextBox>(panel, "UsrName").Text = name;
            TestSupport.Field<TextBox>(panel, "UsrPassword").Text = pwd;
            Call(panel, "LoginBtn_Click");
            return panel;
        }

        [Fact]
        public void StoredUserLogsInWithItsRoleAndId()
        {
            TestSupport.NewDatabase(); TestSupport.IniPath();
            var db = new HCOperaDB();
            // Seeding a first user makes tester the second row, so the id checked below is 2,
            // which here coincides with its role 2.
            db.AddUserItem("first", Enc("first"), Enc("pw1"), 1);
            db.AddUserItem("tester", Enc("tester"), Enc("secret"), 2);
            var user = new UserInfo();
            using (var panel = Login(user, "tester", "secret"))
            {
                Assert.Equal(DialogResult.Yes, panel.DialogResult);
                Assert.Equal(2, user.m_iUsrRole);
                Assert.Equal(2, user.m_uID);
                Assert.Equal("tester", user.m_sUsrIDShow);
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            TestSupport.NewDatabase(); TestSupport.IniPath();
            new HCOperaDB().AddUserItem("tester", Enc("tester"), Enc("secret"), 3);
            // Both a password differing only in case and the built-in name with a wrong password
            // must be refused.
            foreach (var login in new[] { new[] { "tester", "Secret" }, new[] { "888888", "888889" } })
            {
                LoginPanel panel = null;
                // Exactly one message box is expected per attempt, and the panel keeps
                // DialogResult None, so it does not close.
                var shown = TestSupport.Answering(DialogResult.OK, () => panel = Login(new UserInfo(), login[0], login[1]));
                Assert.Equal(new[] { "Wrong user name or password!" }, shown);
                Assert.Equal(DialogResult.None, panel.DialogResult);
                panel.Dispose();
            }
        }

        [Fact]
        public void BuiltInLoginIsRememberedForTheNextStart()
        {
            // The user table is left empty: the built-in 888888 login works without any stored
            // user and gets role 3.
            TestSupport.NewDatabase();
            string ini = TestSupport.IniPath();
            // The last user's name is replaced; the rest of the file stays.
            System.IO.File.WriteAllText(ini, "[DECCODEREC]\nLASENUSER=old\n[TESTCURCONFIG]\nTESTMODE=1\n");
            var user = new UserInfo();
            using (var panel = Login(user, "888888", "888888"))
                Assert.Equal(DialogResult.Yes, panel.DialogResult);
            Assert.Equal(3, user.m_iUsrRole);
            // Only LASENUSER is rewritten; the TESTCURCONFIG section written before the login must
            // still be there.
            Assert.Equal("888888", new Ini.IniFile(ini).IniReadValue("DECCODEREC", "LASENUSER"));
            Assert.Equal("1", new Ini.IniFile(ini).IniReadValue("TESTCURCONFIG", "TESTMODE"));
            var other = new UserInfo();
            using (var next = new LoginPanel(ref other))
            {
                // Load reads LASENUSER back into the name box, as the next start of the program
                // would.
                Call(next, "LoginPanel_Load");
                Assert.Equal("888888", TestSupport.Field<TextBox>(next, "UsrName").Text);
            }
        }

        static string[] Rows(DataGridView grid)
        {
            // The placeholder new row is skipped; each row becomes "name:permissions", for example
            // "bob:Delete data".
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value).ToArray();
        }

        static void Fill(Form dlg, string name, string pwd, bool del, bool cfg)
        {
            // A null name leaves the box as the dialog filled it, which the update dialog needs
            // since it arrives with the row's name.
            if (name != null) TestSupport.Field<TextBox>(dlg, "UserName").Text = name;
            TestSupport.Field<TextBox>(dlg, "UserPwd").Text = pwd;
            TestSupport.Field<CheckBox>(dlg, "DelData").Checked = del;
            TestSupport.Field<CheckBox>(dlg, "ModifyCfg").Checked = cfg;
            Call(dlg, "SaveBtn_Click");
        }

        static bool Check(string name, string pwd, out int role)
        {
            int id = 0; role = -1;
            // Returns whether the encoded pair matches a stored user; role receives that user's
            // stored role.
            return new HCOperaDB().CheckUser(Enc(name), Enc(pwd), ref id, ref role);
        }

        [Fact]
        public void UserSetupAddsModifiesAndDeletesUsers()
        {
            TestSupport.NewDatabase();
            new HCOperaDB().AddUserItem("admin", Enc("admin"), Enc("adm"), 0);
            using (var mgr = new UserMgr())
            {
                mgr.Show();
                var grid = TestSupport.Field<DataGridView>(mgr, "UserMgrGrid");
                Assert.Equal(new[] { "admin:Highest permission" }, Rows(grid));

                // An empty password is refused and nothing is stored.
                var shown = TestSupport.Answering(DialogResult.OK, () => Fill(new UserAdd(mgr), "bob", "", true, false));
                // The refused save shows one message box and stores nothing, which the grid check
                // further down confirms.
                Assert.Single(shown);
                Fill(new UserAdd(mgr), "bob", "pw", true, false);
                Fill(new UserAdd(mgr), "ann", "pw2", false, false);
                Assert.Equal(new[] { "admin:Highest permission", "bob:Delete data", "ann:Read only" }, Rows(grid));
                int role;
                // Delete data alone gives role 1; both boxes give 3 and Edit configuration alone
                // gives 2, consistent with the two boxes adding 1 and 2.
                Assert.True(Check("bob", "pw", out role)); Assert.Equal(1, role);

                // Modify opens the update dialog with the row's name and permissions ticked.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Call(mgr, "ModifyItem_Click");
                var upd = Application.OpenForms.OfType<UserUpdate>().Single();
                Assert.Equal("bob", upd.UserName.Text);
                Assert.True(upd.DelData.Checked); Assert.False(upd.ModifyCfg.Checked);
                // An empty password in the update dialog keeps the stored one, so bob still logs
                // in with pw afterwards.
                Fill(upd, null, "", true, true);       // no new password: the old one stays
                Assert.Equal("bob:Delete data,Edit configuration", Rows(grid)[1]);
                Assert.True(Check("bob", "pw", out role)); Assert.Equal(3, role);
                grid.CurrentCell = grid.Rows[2].Cells[0];
                Call(mgr, "ModifyItem_Click");
                Fill(Application.OpenForms.OfType<UserUpdate>().Single(), null, "new", false, true);
                Assert.False(Check("ann", "pw2", out role));
                Assert.True(Check("ann", "new", out role)); Assert.Equal(2, role);

                grid.CurrentCell = grid.Rows[0].Cells[0];
                // The first row, admin, is refused deletion with one message box and stays.
                Assert.Equal(new[] { "Can't delete user!" }, TestSupport.Answering(DialogResult.OK, () => Call(mgr, "DeleIteItem_Click")));
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // Answering the confirmation with OK lets the delete go ahead, so bob leaves both
                // the grid and the database, two rows remaining.
                Assert.Equal(new[] { "Confirm delete user!" }, TestSupport.Answering(DialogResult.OK, () => Call(mgr, "DeleIteItem_Click")));
                Assert.Equal(new[] { "admin:Highest permission", "ann:Edit configuration" }, Rows(grid));
                Assert.Equal(2, new HCOperaDB().GetAllUserItem().Tables[0].Rows.Count);
            }
        }
    }
}
