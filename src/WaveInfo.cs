/*
 * A panel text that shows wave progress as "current/total" from a count of remaining waves.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaveInfo : Panel
{
    private Text _text;

    private int wave;

    public override void Awake()
    {
        _text = GetComponent<Text>();
    }

    public void SetWaveInfo(int count, int totalCount)
    {
        // With total 5, count 5 shows 1/5 and count 1 shows 5/5.
        _text.text = (totalCount - count + 1) + "/" + totalCount;
    }
}
