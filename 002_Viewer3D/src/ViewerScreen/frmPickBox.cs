/*
 * Shows a modal multi-select list of the caller's strings in ListBoxRecord and returns the chosen
 * ones in PickedListBoxRecord when OK is pressed. Long inputs are split into pages of about 50,000
 * entries: the scrollbar picks a page number, and the Load button fills the list with that page.
 * Whenever the page changes or OK is pressed, the current selections are appended to
 * PickedListBoxRecord, so picks build up across pages. NamesList mirrors the visible list item for
 * item, so a search hit's index in NamesList is also its index in listBox1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ViewerScreen
{
    public class frmPickBox : Form
    {

        /// <summary>
        /// Input set by the caller before the form loads; Load reads its length, so a null value
        /// throws there.
        /// </summary>
        public string[] ListBoxRecord;
        /// <summary>
        /// Output: the selections gathered across every page visited, in the order they were
        /// appended. If the same item is picked again after its page is reloaded, it appears twice.
        /// </summary>
        public string[] PickedListBoxRecord;

        /// <summary>
        /// Stays 0 until the "previous pages not unselected" message has been shown, then 1, so the
        /// message is shown at most once per form instance.
        /// </summary>
        private int BeenHere1;
        /// <summary>
        /// The last combined selection total that did not drop; a lower total than this triggers
        /// the one-time message.
        /// </summary>
        private int BeenHere1LastCount;

        /// <summary>
        /// TotalNoViewsNeeded is # pages needed to handle long lists (50,000 per page)
        /// </summary>
        private int TotalNoViewsNeeded = 1;
        private IContainer components;
        private Button btnOK;

        #region Search Stuff Added 4/21/2016
        /// <summary>
        /// Index in NamesList where the next search starts; -1 means start from the top.
        /// </summary>
        private int NextNamesListCursorLocation = -1;
        private int FoundRecordNo = -1;
        /// <summary>
        /// Copy of the strings now in listBox1, in the same order; every fill and clear of the list
        /// does the same to this list.
        /// </summary>
        private List<string> NamesList = new List<string>();
        /// <summary>
        /// Upper-cased, trimmed search text used by ContainsThisString.
        /// </summary>
        private string FindThisString = "";
        #endregion
        internal Label lblPrompt;
        public ListBox listBox1;
        private Button btnLoad50K;
        /// <summary>
        /// Page selector; its Value is the 1-based page number that Load shows.
        /// </summary>
        private VScrollBar vsb50K;
        private ToolTip toolTip1;
        private Label lblPageNo;
        private Label lblTotalSelected;
        private Button btnCopy;
        private Klik.Windows.Forms.SizeLib.v3.SLResizer slResizer1;
        private TextBox txtSearch;
        private Button btnSearch;

        public frmPickBox()
        {
            this.InitializeComponent();
        }

        private void frmPickBox_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.btnLoad50K.Enabled = false;

            #region May be able to remove these statments, keep if I want previous picks to carry over.
            // Array.Resize on a null array creates an empty one, so after this line
            // PickedListBoxRecord is never null and the other handlers can call GetLength on it.
            // Picks from an earlier showing are dropped.
            Array.Resize(ref PickedListBoxRecord, 0);
            this.vsb50K.Enabled = false;
            this.btnLoad50K.Enabled = false;

            this.vsb50K.Value = 1;
            this.lblPageNo.Text = "1";
            this.lblPageNo.ForeColor = System.Drawing.Color.Green;
            this.lblTotalSelected.Text = "0";
            #endregion

            // Total input count; zero leaves the list empty and the scrollbar disabled.
            int iLenListBoxRecord = this.ListBoxRecord.GetLength(0);

            //Add for Search Functionality; 4/21/2016
            //Total # of items probably doesn't matter; #items is limited by size of Screen
            this.NamesList.Clear();
            this.NextNamesListCursorLocation = -1;

            #region Alt approach 5/3/2019
            if (iLenListBoxRecord > 0)
            {
                if (iLenListBoxRecord > 50000)
                {
                    this.vsb50K.Enabled = true;

                    // Pages are rounded up: for 120,000 records, 120000 / 50000 gives 2, and since
                    // 2 × 50000 < 120000 this becomes 3.
                    this.TotalNoViewsNeeded = Convert.ToInt32(iLenListBoxRecord / 50000);
                    if (this.TotalNoViewsNeeded * 50000 < iLenListBoxRecord)
                    {
                        this.TotalNoViewsNeeded = this.TotalNoViewsNeeded + 1;
                    }
                    this.vsb50K.Minimum = 1;
                    this.vsb50K.Maximum = this.TotalNoViewsNeeded;
                    this.vsb50K.SmallChange = 1;
                    // LargeChange is about a tenth of the page count, but at least 1.
                    // Convert.ToInt32 rounds to nearest, so 3 pages give 0.3, then 0, then 1.
                    int iMmh = Convert.ToInt32(0.1 * this.TotalNoViewsNeeded);
                    if (iMmh < 1)
                    {
                        iMmh = 1;
                    }
                    this.vsb50K.LargeChange = iMmh;
                    // A user can scroll only to Maximum - LargeChange + 1, so the last page is
                    // reached by raising Maximum by LargeChange - 1.
                    this.vsb50K.Maximum += iMmh - 1;

                    this.vsb50K.Value = 1;
                    this.lblPageNo.Text = "1";
                    this.lblPageNo.ForeColor = System.Drawing.Color.Green;
                    this.listBox1.BeginUpdate();
                    // The first page takes indices 0 through 50000, the same range Load computes
                    // for page 1.
                    for (int index = 0; index <= 50000; index++)
                    {
                        this.listBox1.Items.Add(this.ListBoxRecord[index]);
                        //Add for Search Functionality; 4/21/2016
                        this.NamesList.Add(this.ListBoxRecord[index]);
                    }
                    this.listBox1.EndUpdate();
                }
                else
                {
                    this.vsb50K.Enabled = false;
                    this.btnLoad50K.Enabled = false;

                    this.vsb50K.Value = 1;
                    this.lblPageNo.Text = "1";
                    this.lblPageNo.ForeColor = System.Drawing.Color.Green;
                    this.listBox1.BeginUpdate();
                    // With 50,000 records or fewer, everything fits on one page and the scrollbar
                    // stays disabled.
                    for (int index = 0; index <= iLenListBoxRecord - 1; index++)
                    {
                        this.listBox1.Items.Add(this.ListBoxRecord[index]);
                        //Add for Seacrh Functionality; 4/21/2016
                        this.NamesList.Add(this.ListBoxRecord[index]);
                    }
                    this.listBox1.EndUpdate();
                }
            }
            #endregion
            // Restores the normal cursor after the fill.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }//end Load

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Appends the current page's selections to picks gathered from earlier pages. With no
            // earlier picks, the array is simply sized to the selection count.
            int iPrev = this.PickedListBoxRecord.GetLength(0);
            if (iPrev > 0)
            {
                int iIt = this.listBox1.SelectedItems.Count;
                int iNext = this.PickedListBoxRecord.GetLength(0);
                Array.Resize(ref this.PickedListBoxRecord, iNext + iIt);
                if (iIt > 0)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    for (int index = iNext; index <= iNext + (iIt - 1); index++)
                    {
                        this.PickedListBoxRecord[index] = this.listBox1.SelectedItems[index - iNext].ToString();
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            else
            {
                int iIt28 = this.listBox1.SelectedItems.Count;
                Array.Resize(ref this.PickedListBoxRecord, iIt28);
                if (iIt28 > 0)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    for (int index = 0; index <= iIt28 - 1; index++)
                    {
                        this.PickedListBoxRecord[index] = this.listBox1.SelectedItems[index].ToString();
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }

            // Setting DialogResult closes a modal form. Because it is OK, FormClosing keeps the
            // picks.
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }// end OK


        /// <summary>
        /// Saves the current selections, then replaces the list with the page chosen on the
        /// scrollbar.
        /// </summary>
        private void btnLoad50K_Click(object sender, EventArgs e)
        {
            int iPrev;
            int iNext;

            #region 5/3/2019
            //Append the current selections to the previous picks so they are not lost.
            iPrev = this.PickedListBoxRecord.GetLength(0);

            iNext = this.listBox1.SelectedItems.Count;
            Array.Resize(ref this.PickedListBoxRecord, iPrev + iNext);
            if (iNext > 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                for (int index = iPrev; index <= iPrev + (iNext - 1); index++)
                {
                    this.PickedListBoxRecord[index] = listBox1.SelectedItems[index - iPrev].ToString();
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            #endregion

            // Clearing the selection after it is copied into the picks keeps the same items from
            // being appended again by a later page change or OK.
            this.listBox1.ClearSelected();
            this.listBox1.Items.Clear();

            this.lblPageNo.ForeColor = System.Drawing.Color.Orange;
            this.lblPageNo.Text = Convert.ToString(vsb50K.Value);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.listBox1.BeginUpdate();

            // The page number is read back from the label just set from the scrollbar value.
            int iRefreshPg = Convert.ToInt32(this.lblPageNo.Text);
            // Start index for the page. Page 1 starts at 0, later pages at (page − 1) × 50000 + 1.
            // Example with 120,000 records: page 2 starts at 50001; its end goes 100001, then
            // 100000 after the page > 1 step, so 50001..100000.
            int index2 = (iRefreshPg * 50000) - 50000;
            if (iRefreshPg > 1)
            {
                index2 = index2 + 1;
            }
            int imaxItem = index2 + 50000;
            // Caps the end at the record count. For page 3 of 120,000 records: 150001 becomes
            // 120000, then 119999 (page > 1), then 120000 (last page).
            if (imaxItem > this.ListBoxRecord.GetUpperBound(0))
            {
                imaxItem = this.ListBoxRecord.GetUpperBound(0) + 1;
            }
            if (iRefreshPg > 1)
            {
                imaxItem = imaxItem - 1;
            }
            if (iRefreshPg == TotalNoViewsNeeded)
            {
                imaxItem = imaxItem + 1;
            }
            // Lowers the end until it is no higher than the last index, so page 3 above ends at
            // 119999 and never reads past the array.
            do
            {
                if (imaxItem > this.ListBoxRecord.GetUpperBound(0))
                {
                    imaxItem = imaxItem - 1;
                }
            } while (imaxItem > this.ListBoxRecord.GetUpperBound(0));

            if (true)
            {
                // Search state is reset because NamesList is rebuilt for the new page.
                this.NamesList.Clear();
                this.NextNamesListCursorLocation = -1;

                for (int index = index2; index <= imaxItem; index++)
                {
                    this.listBox1.Items.Add(this.ListBoxRecord[index]);
                    //Add for Search Functionality; 4/21/2016
                    this.NamesList.Add(this.ListBoxRecord[index]);
                }
                // Ends the BeginUpdate started before the range calculation.
                this.listBox1.EndUpdate();
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.lblPageNo.ForeColor = System.Drawing.Color.Green;

            // Load stays disabled until the scrollbar moves again.
            this.btnLoad50K.Enabled = false;
        }// end Load 50K

        /// <summary>
        /// Moving the scrollbar saves the current selections, empties the list and search state,
        /// and enables Load. The new page's items appear only after Load is clicked. After the
        /// first move the list is empty, so later moves add no picks.
        /// </summary>
        private void vsb50K_ValueChanged(object sender, EventArgs e)
        {
            this.lblPageNo.ForeColor = System.Drawing.Color.Orange;

            int iPrev = this.PickedListBoxRecord.GetLength(0);
            int iNext = this.listBox1.SelectedItems.Count;
            Array.Resize(ref this.PickedListBoxRecord, iPrev + iNext);
            if (iNext > 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                for (int index = iPrev; index <= iPrev + (iNext - 1); index++)
                {
                    this.PickedListBoxRecord[index] = this.listBox1.SelectedItems[index - iPrev].ToString();
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }

            this.listBox1.ClearSelected();
            this.listBox1.Items.Clear();
            // Keeps NamesList matching the now-empty list box.
            this.NamesList.Clear();
            this.NextNamesListCursorLocation = -1;
            // The orange page number marks a page that is chosen but not yet loaded.
            this.lblPageNo.Text = Convert.ToString(vsb50K.Value);

            this.btnLoad50K.Enabled = true;
        }

        private void listBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Combined total: picks saved from earlier pages plus the current page's selections.
            this.lblTotalSelected.Text = Convert.ToString(this.PickedListBoxRecord.GetLength(0) + listBox1.SelectedItems.Count);

            // On a single-page list, earlier picks are never involved, so the check is skipped.
            if (this.TotalNoViewsNeeded > 1)
            {
                if (this.BeenHere1 == 0)
                {
                    // Fires on any drop in the combined total, including deselecting items on the
                    // current page, once the recorded total is above 1.
                    if ((Convert.ToInt32(this.lblTotalSelected.Text) < this.BeenHere1LastCount) && (this.BeenHere1LastCount > 1))
                    {
                        string MyMessage;
                        MyMessage = "Items Selected @ previous Pages NOT" +
                                    " UnSelected." + "\n" + "\n" +
                                    "This message displayed once;"
                                    + "\n" + "Assume this is default action &" +
                                    " always applies.";
                        MessageBox.Show(MyMessage, "PickBox:");
                        BeenHere1 = 1;  //Purpose is to show the msgbox once;
                    }
                    else
                    {
                        this.BeenHere1LastCount = Convert.ToInt32(this.lblTotalSelected.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every close; only a user close without OK empties the picks.
        /// </summary>
        private void frmPickBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the window's close box returns no picks; OK keeps them.
            if (e.CloseReason == CloseReason.UserClosing && base.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                Array.Resize(ref this.PickedListBoxRecord, 0);
            }
        }

        private void lblPrompt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies every item of the current page, one per line, to the clipboard as a single text.
        /// The button text shows the percent done while it runs and is restored afterward.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            string OrgBtnCopyTxt = "";
            OrgBtnCopyTxt = btnCopy.Text;

            // Record count at which the next 100-line chunk is moved into ClpArry.
            int iNextTab = 100;
            int NoItemsToCopy = this.listBox1.Items.Count;
            if (NoItemsToCopy > 0)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                try
                {
                    int RecCtr = 0;
                    int ClpArryCtr = 0;
                    string[] ClpArry = new string[1];
                    ClpArry[0] = "";
                    string tmp1 = "";

                    // The clipboard cannot be appended to, so the whole text is built first and
                    // set in one call.
                    Clipboard.Clear();  //nuke everything prior to copy;
                    //In Winforms the Clipboard class doesn't support appending, so
                    //you'll have to build the string first and then call SetText.

                    foreach (var item in this.listBox1.Items)
                    {
                        tmp1 = tmp1 + item.ToString() + "\r\n";
                        RecCtr = RecCtr + 1;
                        // Integer percent done: with 250 items, the 125th gives 12500 / 250 = 50.
                        this.btnCopy.Text = ((RecCtr * 100) / NoItemsToCopy).ToString("N0");
                        #region 5/3/2019
                        // Lets the form repaint the button's progress text during a long copy.
                        System.Windows.Forms.Application.DoEvents();
                        #endregion

                        // Every 100 records, the running text moves into the last slot of ClpArry
                        // and the array grows by one. With 250 items, slots 0 and 1 hold 100 lines
                        // each, slot 2 stays null, and tmp1 keeps the last 50.
                        if (RecCtr >= iNextTab)
                        {
                            ClpArryCtr = ClpArryCtr + 1;
                            ClpArry[ClpArryCtr - 1] = tmp1;
                            tmp1 = "";
                            Array.Resize(ref ClpArry, ClpArryCtr + 1);
                            iNextTab = iNextTab + 100;
                        }

                    }//end foreach

                    string tmp2 = "";

                    //Collect all ClpArry elements
                    int _to = ClpArry.GetLength(0);
                    for (int i = 0; i <= _to - 1; i++)
                    {
                        // Adding a null string in C# adds nothing, so the unused last slot does
                        // not change the result.
                        tmp2 = tmp2 + ClpArry[i];
                    }
                    if (tmp1 != null)
                    {
                        // Adds the lines that were left after the last full chunk of 100.
                        tmp2 = tmp2 + tmp1;
                    }
                    tmp1 = "";

                    //Copy to Clipboard
                    Clipboard.SetText(tmp2);

                    tmp2 = "";  //I probably don't have to nuke this, but just incase.
                    ClpArry = new string[0]; 


                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                }
                catch
                {
                    MessageBox.Show("Problem copying to Clipboard; " +
                                    "Procedure Terminated.");

                }
                // Restores the caption on success and on failure.
                this.btnCopy.Text = OrgBtnCopyTxt;
            }
        }

        /// <summary>
        /// Finds the next item containing the search text, ignoring case, starting after the
        /// previous hit. It adds that item to the selection without clearing other selections.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.FindThisString = txtSearch.Text.Trim().ToUpper();
            if (FindThisString == "")
            {
                MessageBox.Show("No Search item entered");
                return;
            }

            // A fresh search starts at index 0.
            if (this.NextNamesListCursorLocation == -1)
            {
                this.NextNamesListCursorLocation++;
            }

            if (NextNamesListCursorLocation > NamesList.Count)
            {
                NextNamesListCursorLocation = -1;
                MessageBox.Show("Search is @ End Of Present Listing");
            }


            // Search for Case insensitive matching work;
            FoundRecordNo = -1;

            Predicate<string> CriteriaMatch = new Predicate<string>(ContainsThisString);
            // FindIndex scans NamesList from the cursor to the end with ContainsThisString.
            // Because NamesList mirrors listBox1, the returned index selects the same item in the
            // list box.
            FoundRecordNo = this.NamesList.FindIndex(this.NextNamesListCursorLocation, CriteriaMatch);

            if (FoundRecordNo > -1)
            {
                this.listBox1.SetSelected(FoundRecordNo, true);
                // The next search resumes just after this hit.
                NextNamesListCursorLocation = FoundRecordNo + 1;
            }
            else
            {
                // After a miss, the cursor goes back to -1, so the next click starts again from
                // the top.
                NextNamesListCursorLocation = -1;
                MessageBox.Show("Search is @ End Of Present Listing");
            }
        }

        /// <summary>
        /// Case-insensitive substring test: both sides are trimmed and upper-cased before Contains.
        /// </summary>
        private bool ContainsThisString(string str)
        {
            str = str.Trim().ToUpper();
            return str.Contains(FindThisString);
        }

        /// <summary>
        /// Any edit restarts searching from the top. Search is enabled only when the box holds
        /// non-blank text.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FoundRecordNo = -1;
            NextNamesListCursorLocation = -1;

            if (txtSearch.Text.Trim() == "")
            {
                btnSearch.Enabled = false;
            }
            else
            {
                btnSearch.Enabled = true;
            }
        }

        /// <summary>
        /// The search box starts empty, so Search starts disabled.
        /// </summary>
        private void frmPickBox_Shown(object sender, EventArgs e)
        {
            btnSearch.Enabled = false;
        }

        #region Generated Code
        /// <summary>
        /// Disposes the designer container and its components, such as the tooltip and the resizer,
        /// when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the controls, sets their positions, tooltips and shortcut
        /// captions, and wires each event to its handler. The list box uses MultiExtended
        /// selection, and the scrollbar starts at Minimum 1 and Value 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewerScreen.frmPickBox));
            this.btnOK = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.vsb50K = new System.Windows.Forms.VScrollBar();
            this.btnLoad50K = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblPageNo = new System.Windows.Forms.Label();
            this.lblTotalSelected = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.slResizer1 = new Klik.Windows.Forms.SizeLib.v3.SLResizer(this.components);
            this.btnSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(307, 481);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 41);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // listBox1
            // 
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.IntegralHeight = false;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new System.Drawing.Point(77, 215);
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox1.Size = new System.Drawing.Size(295, 260);
            this.listBox1.TabIndex = 1;
            this.listBox1.SelectedValueChanged += new System.EventHandler(this.listBox1_SelectedValueChanged);
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(15, 9);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(357, 157);
            this.lblPrompt.TabIndex = 2;
            this.lblPrompt.Text = "prompt";
            this.lblPrompt.Click += new System.EventHandler(this.lblPrompt_Click);
            // 
            // vsb50K
            // 
            this.vsb50K.Location = new System.Drawing.Point(14, 215);
            this.vsb50K.Minimum = 1;
            this.vsb50K.Name = "vsb50K";
            this.vsb50K.Size = new System.Drawing.Size(60, 259);
            this.vsb50K.TabIndex = 3;
            this.toolTip1.SetToolTip(this.vsb50K, "Multiple PAGES present;  Scroll to desired, then select [Load].");
            this.vsb50K.Value = 1;
            this.vsb50K.ValueChanged += new System.EventHandler(this.vsb50K_ValueChanged);
            // 
            // btnLoad50K
            // 
            this.btnLoad50K.Location = new System.Drawing.Point(14, 496);
            this.btnLoad50K.Name = "btnLoad50K";
            this.btnLoad50K.Size = new System.Drawing.Size(60, 26);
            this.btnLoad50K.TabIndex = 4;
            this.btnLoad50K.Text = "&Load";
            this.toolTip1.SetToolTip(this.btnLoad50K, "Select to Load subject Page #.");
            this.btnLoad50K.UseVisualStyleBackColor = true;
            this.btnLoad50K.Click += new System.EventHandler(this.btnLoad50K_Click);
            // 
            // lblPageNo
            // 
            this.lblPageNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPageNo.Location = new System.Drawing.Point(14, 477);
            this.lblPageNo.Name = "lblPageNo";
            this.lblPageNo.Size = new System.Drawing.Size(60, 19);
            this.lblPageNo.TabIndex = 5;
            this.lblPageNo.Text = "1";
            this.lblPageNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblPageNo, "Page #");
            // 
            // lblTotalSelected
            // 
            this.lblTotalSelected.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotalSelected.Location = new System.Drawing.Point(164, 481);
            this.lblTotalSelected.Name = "lblTotalSelected";
            this.lblTotalSelected.Size = new System.Drawing.Size(69, 21);
            this.lblTotalSelected.TabIndex = 6;
            this.lblTotalSelected.Text = "0";
            this.lblTotalSelected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblTotalSelected, "Total # Items Selected");
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(307, 181);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(65, 28);
            this.btnCopy.TabIndex = 7;
            this.btnCopy.Text = "&Copy";
            this.toolTip1.SetToolTip(this.btnCopy, "Copy Current Listing (page) to Clipboard.");
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(96, 184);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(151, 22);
            this.txtSearch.TabIndex = 9;
            this.toolTip1.SetToolTip(this.txtSearch, "Enter a string of consecutive character(s) to find.");
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // slResizer1
            // 
            this.slResizer1.MainContainer = this;
            this.slResizer1.MainContainerStartSize = new System.Drawing.Size(384, 529);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(12, 181);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(88, 28);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "&Search";
            this.toolTip1.SetToolTip(this.btnSearch, "Search from last Search point.");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // frmPickBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(384, 529);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lblTotalSelected);
            this.Controls.Add(this.lblPageNo);
            this.Controls.Add(this.btnLoad50K);
            this.Controls.Add(this.vsb50K);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPickBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pick Box:";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPickBox_FormClosing);
            this.Load += new System.EventHandler(this.frmPickBox_Load);
            this.Shown += new System.EventHandler(this.frmPickBox_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.slResizer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }//end Form

}//End Namespace
