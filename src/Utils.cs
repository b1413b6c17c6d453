using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public static class Utils
{
    public static List<GameObject> ModalDialogs = new List<GameObject>();

    /// <summary>
    /// Opens the dialog, growing in over the time once the delay has passed.
    /// </summary>
    public static void ShowDialog(GameObject dialog, float delay, float time, bool modal)
    {
        if (modal)
            ModalDialogs.Add(dialog);

        dialog.transform.localScale = Vector3.zero;
        dialog.SetActive(true);
        dialog.transform.DOScale(Vector3.one, time).SetDelay(delay).SetEase(Ease.OutBack);
    } // ShowDialog()

    /// <summary>
    /// Shrinks the dialog away over the delay, then hides it.
    /// </summary>
    public static void CloseDialog(GameObject dialog, float delay)
    {
        ModalDialogs.Remove(dialog);

        dialog.transform.DOScale(Vector3.zero, delay).SetEase(Ease.InSine)
            .OnComplete(() => { dialog.SetActive(false); });
    } // CloseDialog()
} // Utils
