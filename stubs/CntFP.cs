// Stand-in for the suite's function-key panel control (not to be had here): twelve buttons with
// the captions and enabled states that the form hands it, a message line, and a Shift layer.
// A key that is enabled and clicked, or sent by cntFkey_Down_Chk, is raised as cntFkey_Click.
using System.Drawing;
using System.Windows.Forms;

namespace CntFP
{
    public class mCntFP : UserControl
    {
        public delegate void cntFkey_ClickEventHandler(int intFkey);
        public event cntFkey_ClickEventHandler cntFkey_Click;

        public string mcntFPstrMsg = "";

        private readonly Button[] mbtnFkey = new Button[13];
        private readonly Label mlblMsg = new Label();
        private string[] mstrCaption = new string[13];
        private bool[] mblnEnabled = new bool[13];
        private int mintLayer;

        public mCntFP()
        {
            Height = 64;
            mlblMsg.SetBounds(4, 2, 900, 20);
            mlblMsg.ForeColor = Color.Red;
            Controls.Add(mlblMsg);
            for (int i = 1; i <= 12; i++)
            {
                int intKey = i;
                mbtnFkey[i] = new Button { TabStop = false };
                mbtnFkey[i].SetBounds(4 + (i - 1) * 82, 24, 80, 36);
                mbtnFkey[i].Click += (sender, e) => cntFkey_Down_Chk(intKey);
                Controls.Add(mbtnFkey[i]);
            }
        }

        public void cntsubFP_Set(string[] strCaption, bool[] blnEnabled)
        {
            mstrCaption = strCaption;
            mblnEnabled = blnEnabled;
            cntsubFP_Disp(mintLayer == 0 ? 1 : 2);
        }

        /// <summary>1: normal layer, 2: Shift layer, 5: show mcntFPstrMsg in the message line.</summary>
        public void cntsubFP_Disp(int intMode)
        {
            switch (intMode)
            {
                case 1:
                case 2:
                    mintLayer = intMode == 2 ? 12 : 0;
                    for (int i = 1; i <= 12; i++)
                    {
                        bool blnOn = mintLayer == 0 && mblnEnabled[i];
                        mbtnFkey[i].Text = "F" + (i + mintLayer) + " " + (mintLayer == 0 ? mstrCaption[i] : "");
                        mbtnFkey[i].Enabled = blnOn;
                    }
                    break;
                case 5:
                    mlblMsg.Text = mcntFPstrMsg;
                    break;
            }
        }

        public void cntFkey_Down_Chk(int intFkey)
        {
            intFkey += mintLayer;
            if (intFkey <= 12 && mblnEnabled[intFkey])
                cntFkey_Click?.Invoke(intFkey);
        }
    }
}
