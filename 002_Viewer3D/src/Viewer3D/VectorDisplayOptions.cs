using System;
using Klik.Windows.Forms.SizeLib.v3;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Linq;


namespace Viewer3D
{
    public partial class VectorDisplayOptions : Form
    {
        /// <summary>
        /// Set in the Shown handler from vectMagnitude's length. The option loops in btnOK_Click
        /// index intVectShow up to this count.
        /// </summary>
        private int aTotNoVectors; // no. vectors read in;

        //global string for formatting of magnitude output;
        private string strVectMagFormat;
        //

        public VectorDisplayOptions()
        {
            InitializeComponent();
        }


        private void VectorDisplayOptions_Load(System.Object sender, EventArgs e)
        {
            //remain @ Load or [show the message box] below will display 2x;
        }


        private void VectorDisplayOptions_Shown(object sender, EventArgs e)
        {
            //
            Cursor = Cursors.WaitCursor;
            //
            //show quantity of vectors available;
            //show max and min vector magnitude;
            //show quantity of vectors hidden in current view;
            //

            //groupbox1 controls disabled until vectors are found:
            //  for the case loading a zero vector file w/o Cancel;
            groupBox1.Enabled = false;
            //

            //global string for formatting of magnitude output;
            strVectMagFormat = "";
            // The same format string drives the label text and the rounded comparisons in the N
            // max/min runs of btnOK_Click.
            GlobalMethods.AssignFormatString(out strVectMagFormat);
            //

            aTotNoVectors = GlobalVars.VarsList.vectMagnitude.GetLength(0);

            // This text is parsed back with Convert.ToInt32 further down to choose between "?" and
            // "N/A".
            lblTotNoVectors.Text = aTotNoVectors.ToString();
            //

            lblVectorMaxValue.Text = "-";
            lblVectorMinValue.Text = "-";

            // Max() and Min() throw on an empty array, so the labels keep "-" when there are no
            // vectors.
            if (aTotNoVectors > 0)
            {
                // The options stay disabled for a zero-vector data set, so OK then closes without
                // touching intVectShow.
                groupBox1.Enabled = true;

                //needs to be explicitly sorted by double: [,,,,...]
                //  do not try to sort the string values: [,,,,...]
                lblVectorMaxValue.Text = GlobalVars.VarsList.vectMagnitude.Max().ToString(strVectMagFormat);
                lblVectorMinValue.Text = GlobalVars.VarsList.vectMagnitude.Min().ToString(strVectMagFormat);
            }
            //
            lblVectorNoHidden.Text = "calculating";

            // Both maxima start at 0 and compare absolute values, so they report the largest
            // |magnitude| and stay 0 when nothing qualifies.
            double aVectMagMaxShown = 0;
            double aVectMagMaxView = 0;
            //
            int aNoVectsShown = 0;
            //
            int aNoVectsHidden = 0;
            //

            //* need to have .MainView filled to continue;  9 July 2015;

            //
            //update: [View],[Vectors],[Options] @ Load & Show;
            //center of any cylinder may or may not be within the display view;
            //  the present form of determining those vectors w/i display view;
            //  is incomplete as per an unknown aspect ratio of cyl height/radius;
            //  the means that at the aspect ratio desired,any cyl within display,;
            //  regardless of the orientation related to the display plane,;
            //  that vector data is included;
            //    7 MAR 2016;
            //
            int[] activeVectorBases = new int[0];

            int aResultFindVectorBasesWithin = 0;

            // A nonzero result code is treated the same as an empty list: no counts are shown.
            GlobalMethods.FindAllVectorBasesWithinScreen(out activeVectorBases, out aResultFindVectorBasesWithin);

            //
            if (aResultFindVectorBasesWithin != 0 ||
                activeVectorBases.GetLength(0) <= 0 ||
                GlobalVars.VarsList.intVectShow == null)
            {
                //no vector bases within the view or no vector files were imported;
                //  the intVectShow array may be dimensioned @ 0;
                aNoVectsHidden = -1;
                lblVectorNoHidden.Text = "?";
                // "N/A" means no vectors were loaded at all. "?" means vectors exist but none
                // could be located in the view.
                if (Convert.ToInt32(lblTotNoVectors.Text) == 0)
                {
                    lblVectorNoHidden.Text = "N/A";
                }
            }
            else
            {
                //see notes pg 375 9 Dec 2014;
                for (int i = 0; i <= activeVectorBases.GetUpperBound(0); i++)
                {
                    // j indexes both intVectShow and vectMagnitude, so every returned base must
                    // lie within both arrays.
                    int j = activeVectorBases[i];

                    // 0 means hidden, and any other value counts as shown.
                    if (GlobalVars.VarsList.intVectShow[j] == 0)
                    {
                        aNoVectsHidden++;
                    }
                    else
                    {
                        aNoVectsShown++;

                        // This maximum covers shown vectors only.
                        if (Math.Abs(GlobalVars.VarsList.vectMagnitude[j]) > aVectMagMaxShown)
                        {
                            aVectMagMaxShown = Math.Abs(GlobalVars.VarsList.vectMagnitude[j]);
                        }
                    }

                    // This maximum covers every vector in view, hidden or shown.
                    if (Math.Abs(GlobalVars.VarsList.vectMagnitude[j]) > aVectMagMaxView)
                    {
                        aVectMagMaxView = Math.Abs(GlobalVars.VarsList.vectMagnitude[j]);
                    }
                }
                //open up the activeVectorBases var for reuse later;
                Array.Resize(ref activeVectorBases, 0);



                //update: [View],[Vectors],[Options] @ Load & Show;
                //
                //update; 12 March 2013;
                if (aNoVectsHidden < 0)
                {
                    lblVectorNoHidden.Text = "?";
                }
                else
                {
                    lblVectorNoHidden.Text = aNoVectsHidden.ToString();
                }
                //
                lblVectorNoHidden.Text = aNoVectsHidden.ToString();
                //
                lblVectorMagMaxView.Text = aVectMagMaxView.ToString(strVectMagFormat);
                //
                lblVectorNoShown.Text = (aNoVectsShown).ToString();
                lblVectorMagMaxShown.Text = (aVectMagMaxShown).ToString(strVectMagFormat);
                //check for any hidden data relative to the max vector magnitude;
                if (aNoVectsHidden > 0)
                {
                    // The formatted label texts are compared, so values that round to the same
                    // text do not trigger the highlight. The label turns red only when a hidden
                    // vector in view outranks every shown one after rounding.
                    if ((Convert.ToDouble(lblVectorMagMaxView.Text)) != (Convert.ToDouble(lblVectorMagMaxShown.Text)))
                    {
                        lblVectorMagMaxView.BackColor = System.Drawing.Color.OrangeRed;
                    }
                }
                //              
            }
            //***
            //
            Cursor = Cursors.Default;
            //   
        }


        /// <summary>
        /// Run 1 hides every vector. Each checked option then only sets more vectors to shown, so
        /// the result is the union of the options, applied in a fixed top-to-bottom order. Bad
        /// entries set aExcep and processing goes on.
        /// </summary>
        private void btnOK_Click(System.Object sender, EventArgs e)
        {
            // This collects every bad entry so processing can continue and report once at the end.
            bool aExcep = false;

            //

            int sumDataFunctionsSelected = 0;

            // Any exception stops the remaining runs, but runs already finished stay applied to
            // intVectShow, and the dialog still closes with OK.
            try
            {

                // With no vectors there is nothing to hide or show, so the dialog closes at once.
                if (aTotNoVectors <= 0)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }

                Cursor.Current = Cursors.WaitCursor;

                //

                //pbar not accounting for magnitude functions that may?? occur relative to [available] > [active];
                //  243 available; limited to N=236; pbar was going ga-ga at [active] = 236
                //  !!! or simply use the watch cursor for invisible update;
                //  10 Nov 2018
                // With no option checked only run 1 runs, over every vector.
                int totFunctionIterations = aTotNoVectors;

                //options selected:
                //
                if (chkbxShowAll.Checked)
                {
                    // This counts checked boxes only and does not look at their text entries. It
                    // is used solely to size the progress bar and to decide whether the error
                    // message appears.
                    sumDataFunctionsSelected++;
                }
                //
                if (chkbxShowNMagMax.Checked)
                {
                    sumDataFunctionsSelected++;
                }
                //
                if (chkbxNMagGT.Checked)
                {
                    sumDataFunctionsSelected++;
                }
                //
                if (chkbxShowNMagMin.Checked)
                {
                    sumDataFunctionsSelected++;
                }
                //
                if (chkbxNMagLT.Checked)
                {
                    sumDataFunctionsSelected++;
                }
                //
                if (chkbxMagBtwn.Checked)
                {
                    sumDataFunctionsSelected++;
                }
                //
                if (chkbxEveryNth.Checked)
                {
                    sumDataFunctionsSelected++;
                }
                //
                if (chkbxHideAll.Checked)
                {
                    sumDataFunctionsSelected++;
                }
                //

                //vars for progress bar pb updating;
                int prgTotal = 0;
                // prgValue is rebuilt from prgTotal plus this run's fraction. Every run restarts i
                // at 0 but still moves the bar forward.
                int prgValue = 0;


                //2 rev'd 18 Feb 2014; !!!!!
                //remember; total # in prg-bar is going to be per the #s of
                // TRUE for-next loops: 4 variables: aTotNoVectors, ...Option, etc;
                // ie: this: 7/4 = 1.75 and will exceed prg value of 7;

                //total no of times executed for of the selected options below;
                if (sumDataFunctionsSelected > 0)
                {

                    //+1 to have prgbar remain empty until needed loops occur;  injected; 6 Feb 2015;
                    totFunctionIterations = (sumDataFunctionsSelected + 1) * aTotNoVectors;
                }

                //run 1;  initialize all vectors as hidden;
                for (int i = 0; i <= GlobalVars.VarsList.intVectShow.GetUpperBound(0); i++)
                {

                    //if the row stays fixed and all columns are selected as not visible, then;
                    //  all vectors within that row are not visible;

                    //==active y to 0
                    GlobalVars.VarsList.intVectShow[i] = 0;
                    //
                    prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                    // Setting Value above Maximum (102) would throw, so the per-run share is
                    // capped at 100.
                    if (prgValue <= 100)
                    {
                        prgbar1.Value = prgValue;
                    }
                }
                //

                //for any selected option, initialize prgbar progression to the current value;
                prgTotal = prgbar1.Value;



                //other checked possibilities; no order related;



                //show all vectors rev'd 11 Apr 2013;
                if (chkbxShowAll.Checked)
                {
                    //run 2;  show all of thees vectors if selected;
                    for (int i = 0; i <= GlobalVars.VarsList.intVectShow.GetUpperBound(0); i++)
                    {

                        //==active y to 1
                        GlobalVars.VarsList.intVectShow[i] = 1;
                        //
                        prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                        if (prgValue <= 100)
                        {
                            prgbar1.Value = prgValue;
                        }
                    }
                    //for any selected option, initialize prgbar progression to the current value;
                    prgTotal = prgbar1.Value;
                    //
                }




                // Compares magnitudes rounded by strVectMagFormat, not raw values, so ties after
                // rounding count as the max. If the format keeps two decimals, 5.004, 4.996 and
                // 5.0 all become 5.00, and with N=2 the first two of them in index order are
                // shown.
                if (chkbxShowNMagMax.Checked)
                {

                    //*before* any sorting of vectMagnitude;
                    //ensure we retain the rawData order columns for working with vector data now;
                    if (txtNMagMax.Text.Trim() != "")
                    {
                        //
                        int aNoVectorMags = 0;

                        if (int.TryParse(txtNMagMax.Text, out aNoVectorMags) == false)
                        {
                            aExcep = true;
                        }
                        // A zero or negative N, or one that failed to parse, flags an error and
                        // skips this run.
                        if (aNoVectorMags > 0)
                        {

                            int aCount = 0;

                            //
                            //do not attempt to compare the string array values; 21 July 2016;
                            double aMaxValue = Convert.ToDouble(GlobalVars.VarsList.vectMagnitude.Max().ToString(strVectMagFormat));

                            for (int i = 0; i <= (aTotNoVectors - 1); i++)
                            {
                                if (Convert.ToDouble(GlobalVars.VarsList.vectMagnitude[i].ToString(strVectMagFormat)) >= aMaxValue)
                                {
                                    aCount++;

                                    // Shown vectors stop at N. The loop exits at the (N+1)th
                                    // match, so later indices are never reached and the progress
                                    // bar stops short for this run.
                                    if (aCount <= aNoVectorMags)
                                    {
                                        GlobalVars.VarsList.intVectShow[i] = 1;
                                    }

                                    if (aCount > aNoVectorMags)
                                    {
                                        break;
                                    }
                                }

                                //run 3;
                                prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                                if (prgValue <= 100)
                                {
                                    prgbar1.Value = prgValue;
                                }
                            }

                            //for any selected option, initialize prgbar progression to the current value;
                            prgTotal = prgbar1.Value;
                            //
                        }
                        else
                        {
                            aExcep = true;
                        }

                    }
                    else
                    {
                        aExcep = true;
                    }
                }





                // With empty text this option is skipped without setting aExcep, unlike the <=
                // option.
                if (chkbxNMagGT.Checked && txtNMagMaxGT.Text.Trim() != "")
                {
                    //
                    double aMagMinGT = 0;

                    // On a failed parse the threshold stays 0 and the loop still runs, so every
                    // vector with magnitude >= 0 is shown.
                    if (double.TryParse(txtNMagMaxGT.Text, out aMagMinGT) == false)
                    {
                        aExcep = true;
                    }

                    for (int i = 0; i <= (aTotNoVectors - 1); i++)
                    {
                        // Raw magnitudes are used here, and the limit is inclusive.
                        if (GlobalVars.VarsList.vectMagnitude[i] >= aMagMinGT)
                        {
                            GlobalVars.VarsList.intVectShow[i] = 1;
                        }

                        //run 4;
                        prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                        if (prgValue <= 100)
                        {
                            prgbar1.Value = prgValue;
                        }
                    }

                    //for any selected option, initialize prgbar progression to the current value;
                    prgTotal = prgbar1.Value;

                }






                // Mirror of the N-max run, matching values whose rounded magnitude is at or below
                // the rounded minimum.
                if (chkbxShowNMagMin.Checked)
                {

                    //*before* any sorting of vectMagnitude;
                    //ensure we retain the rawData order columns for working with vector data now;
                    if (txtNMagMin.Text.Trim() != "")
                    {
                        //
                        int aNoVectorMags = 0;

                        if (int.TryParse(txtNMagMin.Text, out aNoVectorMags) == false)
                        {
                            aExcep = true;
                        }
                        if (aNoVectorMags > 0)
                        {

                            int aCount = 0;

                            //
                            //do not attempt to compare the string array values; 21 July 2016;
                            double aMinValue = Convert.ToDouble(GlobalVars.VarsList.vectMagnitude.Min().ToString(strVectMagFormat));


                            for (int i = 0; i <= (aTotNoVectors - 1); i++)
                            {
                                if (Convert.ToDouble(GlobalVars.VarsList.vectMagnitude[i].ToString(strVectMagFormat)) <= aMinValue)
                                {
                                    aCount++;

                                    if (aCount <= aNoVectorMags)
                                    {
                                        GlobalVars.VarsList.intVectShow[i] = 1;
                                    }

                                    if (aCount > aNoVectorMags)
                                    {
                                        break;
                                    }

                                }

                                //run 5;
                                prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                                if (prgValue <= 100)
                                {
                                    prgbar1.Value = prgValue;
                                }
                            }

                            //for any selected option, initialize prgbar progression to the current value;
                            prgTotal = prgbar1.Value;

                        }
                        else
                        {
                            aExcep = true;
                        }


                    }
                    else
                    {
                        aExcep = true;
                    }
                }








                if (chkbxNMagLT.Checked)
                {

                    if (txtNMagMinLT.Text.Trim() != "")
                    {

                        //check for doubles;
                        double aMagMaxLT = 0;

                        // On a failed parse the limit stays 0 and the loop still runs, so only
                        // magnitudes <= 0 are shown.
                        if (double.TryParse(txtNMagMinLT.Text, out aMagMaxLT) == false)
                        {
                            aExcep = true;
                        }

                        for (int i = 0; i <= (aTotNoVectors - 1); i++)
                        {
                            if (GlobalVars.VarsList.vectMagnitude[i] <= aMagMaxLT)
                            {
                                GlobalVars.VarsList.intVectShow[i] = 1;
                            }

                            //run 6;
                            prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                            if (prgValue <= 100)
                            {
                                prgbar1.Value = prgValue;
                            }
                        }

                        //for any selected option, initialize prgbar progression to the current value;
                        prgTotal = prgbar1.Value;

                    }
                    else
                    {
                        aExcep = true;
                    }
                }








                // The two bounds may be entered in either order. A bound that fails to parse
                // becomes 0, so 5 and 2 give [2,5], and an empty box with 3 gives [0,3]. Both ends
                // are inclusive.
                if (chkbxMagBtwn.Checked)
                {
                    //
                    double aMagValueBracket1 = 0;
                    //
                    if (double.TryParse(txtMagBracket1.Text, out aMagValueBracket1) == false)
                    {
                        aExcep = true;
                    }
                    //
                    double aMagValueBracket2 = 0;
                    //
                    if (double.TryParse(txtMagBracket2.Text, out aMagValueBracket2) == false)
                    {
                        aExcep = true;
                    }
                    //
                    //
                    double aUpperMag = Math.Max(aMagValueBracket1, aMagValueBracket2);
                    //
                    double aLowerMag = Math.Min(aMagValueBracket1, aMagValueBracket2);
                    //
                    double aMag = 0;
                    //
                    //
                    for (int i = 0; i <= (aTotNoVectors - 1); i++)
                    {
                        //
                        aMag = GlobalVars.VarsList.vectMagnitude[i];
                        //
                        if ((aMag <= aUpperMag) && (aMag >= aLowerMag))
                        {
                            GlobalVars.VarsList.intVectShow[i] = 1;
                        }

                        //run 7;
                        prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                        if (prgValue <= 100)
                        {
                            prgbar1.Value = prgValue;
                        }
                    }
                    //
                    prgTotal = prgbar1.Value;
                    //

                }








                if (chkbxEveryNth.Checked)
                {

                    int aNVect = 0;

                    //check for numeric data entry here;
                    if (int.TryParse(txtN.Text, out aNVect) == false)
                    {
                        aExcep = true;
                    }

                    // Shows indices N-1, 2N-1 and so on. For example, N=3 over 7 vectors shows
                    // indices 2 and 5, and N=1 shows all. A failed parse leaves 0 and lands in the
                    // else branch.
                    if (aNVect > 0)
                    {
                        //
                        int aCount = 0;
                        //

                        for (int i = 0; i <= (aTotNoVectors - 1); i++)
                        {
                            //

                            aCount = aCount + 1;
                            //

                            if (aCount == aNVect)
                            {
                                GlobalVars.VarsList.intVectShow[i] = 1;
                                aCount = 0;
                            }

                            //run 8;
                            prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                            if (prgValue <= 100)
                            {
                                prgbar1.Value = prgValue;
                            }
                        }
                        //*
                        //for any selected option, initialize prgbar progression to the current value;
                        prgTotal = prgbar1.Value;
                        //
                    }
                    else
                    {
                        aExcep = true;
                    }
                }








                // Hide All runs last and clears every show set by the options above it, whatever
                // else is checked.
                if (chkbxHideAll.Checked)
                {
                    //run 9;  hide all of thees vectors if selected;
                    for (int i = 0; i <= GlobalVars.VarsList.intVectShow.GetUpperBound(0); i++)
                    {

                        //==active y to 0
                        GlobalVars.VarsList.intVectShow[i] = 0;
                        //
                        prgValue = prgTotal + Convert.ToInt32((Convert.ToDouble(i) / totFunctionIterations) * 100);
                        if (prgValue <= 100)
                        {
                            prgbar1.Value = prgValue;
                        }
                    }
                    //for any selected option, initialize prgbar progression to the current value;
                    prgTotal = prgbar1.Value;
                    //
                }

            }
            catch
            {
                aExcep = true;
            }

            //notify of any entry issues if options were selected;
            if (aExcep && (sumDataFunctionsSelected != 0))
            {
                // The message is shown only when at least one option was checked, so an error with
                // nothing selected stays silent.
                MessageBox.Show("Problem encountered processing Vector Options @:" + "\n" + "    User parameter entry." + "\n" + "\n" + "Procedure will attempt to continue;" + "\n" + "Display may not be as desired.");
            }
            //

            //officially done;
            //the mainview MUST be updated as well as those labels on this form;  14 Dec 2014;
            Cursor.Current = Cursors.Default;

            DialogResult = DialogResult.OK;

        }


        private void btnHelp_Click(System.Object sender, EventArgs e)
        {
            MessageBox.Show("" +
                "_Vectors are objects with Magnitude & Direction." + "\n" +
                "_Vectors may or may not exist within Viewer3D;" + "\n" +
                "  Vectors exist per the data import." + "\n" +
                "_Vectors may be auto-imported by Viewer3D via select applications;" + "\n" +
                "  Contact your Viewer3D supplier if this functionality is desired." + "\n" +
                "_User may manually produce Vectors;" +
                "  Ref: [File], [Help]." + "\n" +
                "\n" +
                "_Multiple Vector Options may be selected;" + "\n" +
                "  Items are sequentially processed top-to-bottom of listing." + "\n" +
                "Help; Viewer3D Vector Options:"
                );
        }
    }
}
