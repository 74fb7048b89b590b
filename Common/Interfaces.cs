namespace Common
{
    /// <summary>
    /// when Clicking on a cell with clickable textZone , this event is triggered
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    /// <summary>
    /// When a a subitem has been edited (ValidationDelegate specified and validate has returned true or null)
    /// event is triggered
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
    /// <summary>
    /// When a character of CharForm is submitted, or the form is cancelled
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SpecialCharAction(object sender, SpecialCharActionArgs e);
}
