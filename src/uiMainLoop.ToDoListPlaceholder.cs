public partial class uiMainLoop : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Private with an empty body, so any call returns without effect.
    /// </summary>
    private void thisIsMyToDoList() {
    }
}
