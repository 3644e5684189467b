// Stand-in for EZ GUI's button: Click() calls its delegate, as a player's tap does.
public interface IUIObject { }
public delegate void EZValueChangedDelegate(IUIObject obj);
public class UIButton : IUIObject
{
    public object Data;
    EZValueChangedDelegate valueChanged;
    public void SetValueChangedDelegate(EZValueChangedDelegate del) { valueChanged = del; }
    public void Click() { valueChanged(this); }
}
