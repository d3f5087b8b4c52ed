/*
 * Runs a supplied Action on a background task while showing a marquee and a message, then closes
 * itself when the task ends or when the one-second timer passes MaxSegundos. Set MaxSegundos and
 * tituloWaitWindows before showing the form.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SollaNix.Formularios
{

    public partial class WaitWindow : FormBase
    {
        public Action Worker;
        public int MaxSegundos;
        private int _Contador;
        public string tituloWaitWindows;

        public WaitWindow(Action pWorker)
        {
            InitializeComponent();
            _Contador = 1;

            if (pWorker == null)
                throw new ArgumentNullException();

            Worker = pWorker;
        }
        public override void FormBase_Load(object sender, EventArgs e)
        {
            base.FormBase_Load(sender, e);
            // The continuation runs on the UI context, so Close runs on the form's thread. A close
            // triggered by the timer does not stop Worker.
            Task.Factory.StartNew(Worker).ContinueWith((t) => { Close(); }, TaskScheduler.FromCurrentSynchronizationContext());

            tituloWaitWindows = string.IsNullOrEmpty(tituloWaitWindows) ? "Enviando Factura a Impuestos Nacionales\r\nPor Favor espere...\r\n" : tituloWaitWindows;
            lblSucursal.Text = tituloWaitWindows;
        }
        public override void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void timerEspera_Tick(object sender, EventArgs e)
        {
            // The count starts at 1, so MaxSegundos 3 closes the form on the fourth tick, about
            // four seconds in. A MaxSegundos of 0 closes it on the first tick.
            if (_Contador <= MaxSegundos)
            {
                _Contador++;
            }
            else { Close(); }
        }
    }
}
