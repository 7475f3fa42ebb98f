/*
 * Translates the captions of a Windows Forms form using a JSON table. LoadLanguage asks
 * ReadXMLText for a map from name to text. The map holds only the entries for the form's Name,
 * taken from the chosen language key. LoadLanguage then walks the form's controls, using
 * GetSetSubControls to descend through Panel, GroupBox, TabControl and TabPage containers. It
 * replaces a control's Text wherever the map has that control's lowercased Name.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;


namespace AgvServer {
    class MultiLanguage {
        public static string DefaultLanguage = "China";

        /// <summary>
        /// Returns null when the file is missing or any step throws, which includes an entry that
        /// lacks a "Form" or "Name" key. A later entry with the same Name overwrites an earlier
        /// one.
        /// </summary>
        private static Hashtable ReadXMLText(string frmName, string lang) {
            try {

                Hashtable hashText = new Hashtable();
                JArray arrJsonText = new JArray();
                // The relative path is resolved against the process's current directory.
                FileInfo fileinfo = new FileInfo("Language.json");

                if (!fileinfo.Exists)//// kiểm tra xem "Language.json" có tEỒn tại hay kHÔNg
                {
                    return null;
                }
                arrJsonText = JArray.Parse(File.ReadAllText(fileinfo.FullName));
                foreach (JToken item in arrJsonText) {
                    // Entries without the requested language key are skipped, so the matching
                    // control keeps its designer text.
                    if (item["Form"].ToString() == frmName && item[lang] != null) {
                        hashText[item["Name"].ToString()] = item[lang].ToString();
                    }
                }

                return hashText;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// Does nothing when no map comes back. Any exception while applying texts is swallowed, so
        /// the controls handled so far stay translated and the form title is left unchanged.
        /// </summary>
        public static void LoadLanguage(Form form, string getlanguage) {
            Hashtable hashText = ReadXMLText(form.Name, getlanguage);

            if (hashText == null) {
                return;
            }
            Control.ControlCollection myCtrs = form.Controls;
            try {
                foreach (Control myCtr in myCtrs) {
                    // The type comparison is exact, so subclasses of these containers are not
                    // descended into. A TabControl's children are TabPages, and the next level of
                    // recursion descends into those.
                    if (myCtr.GetType() == typeof(Panel)) {
                        GetSetSubControls(myCtr.Controls, hashText);
                    }
                    else if (myCtr.GetType() == typeof(GroupBox)) {
                        GetSetSubControls(myCtr.Controls, hashText);
                    }
                    else if (myCtr.GetType() == typeof(TabControl)) {
                        GetSetSubControls(myCtr.Controls, hashText);
                    }
                    else if (myCtr.GetType() == typeof(TabPage)) {
                        GetSetSubControls(myCtr.Controls, hashText);
                    }
                    // The lookup uses the lowercased control name, so a JSON "Name" matches only
                    // if it is written in lowercase, for example "btnstart" for a control named
                    // btnStart.
                    if (hashText.Contains(myCtr.Name.ToLower())) {
                        myCtr.Text = (string)hashText[(myCtr.Name.ToLower())];
                    }
                }

                if (hashText.Contains(form.Name.ToLower())) {
                    form.Text = (string)hashText[(form.Name.ToLower())];
                }
            } catch {
                return;
            }
        }

        private static void GetSetSubControls(Control.ControlCollection components, Hashtable hashText) {
            try {
                foreach (Control myCtr in components) {
                    if (myCtr.GetType() == typeof(Panel)) {
                        GetSetSubControls(myCtr.Controls, hashText);
                    }
                    else if (myCtr.GetType() == typeof(GroupBox)) {
                        GetSetSubControls(myCtr.Controls, hashText);
                    }
                    else if (myCtr.GetType() == typeof(TabControl)) {
                        GetSetSubControls(myCtr.Controls, hashText);
                    }
                    else if (myCtr.GetType() == typeof(TabPage)) {
                        GetSetSubControls(myCtr.Controls, hashText);
                    }
                    if (hashText.Contains(myCtr.Name.ToLower())) {
                        myCtr.Text = (string)hashText[(myCtr.Name.ToLower())];
                    }
                }
            } catch (Exception ex) {
                // Rethrows with only the message, and LoadLanguage's catch then swallows it.
                throw new Exception(ex.Message);
            }

        }
    }
}
