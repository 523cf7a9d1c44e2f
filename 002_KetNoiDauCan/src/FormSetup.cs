using System.IO.Ports;
using System.Windows.Forms;

namespace KetNoiDauCan {
/// <summary>
/// Setup dialog whose Selected values hold the serial and model settings chosen by the user,
/// exposed read-only to callers.
/// </summary>
public class FormSetup : Form {
    public string SelectedPort { get; private set; }
    public int SelectedBaudRate { get; private set; }
    public int SelectedDataBits { get; private set; }
    public string SelectedParity { get; private set; }
    public string SelectedStopBits { get; private set; }
    public string SelectedModel { get; private set; }

    ComboBox cmbPort, cmbBaud, cmbDataBits, cmbParity, cmbStopBit, cmbModel;
    Button btnRefresh, btnConnect, btnCancel;
    Label lblDot, lblStatus;

    protected override void Dispose(bool disposing){

        // Child controls are released only on an explicit dispose; on the finalizer path other
        // managed objects may already be gone.
        if(disposing){
        cmbPort.Dispose();
        cmbBaud.Dispose();
        cmbDataBits.Dispose();
        cmbParity.Dispose();
        cmbStopBit.Dispose();
        cmbModel.Dispose();
        btnRefresh.Dispose();
        btnConnect.Dispose();
        btnCancel.Dispose();
        lblDot.Dispose();
        lblStatus.Dispose(); 
        }
        // Always called last so the base Form tears down its own handle and remaining components.
        base.Dispose(disposing);
    }

}
}
