/*
 * Backs the settings panel. Start relabels the dropdown options, loads saved data and pushes the
 * stored quality, frame-rate and slider values into the controls, and the public handlers write
 * any changes back. Quality, frame rate and mute are stored in PlayerPrefs keys that
 * MainMenuManager also reads, while slider values go through Variables and SavedVariables.
 */
using UnityEngine;
using UnityEngine.UI;

public class Setting_script : MonoBehaviour
{
    public bool isMute;

    public Dropdown FrameRateDropDown;
    public Dropdown QualityDropDown;

    public float sensitivityVal;
    public float smoothnessVal;

    public  Slider SensitivitySliderValue;
    public  Slider SmoothnessSliderValue; 

    void Start() { 

         // ToArray copies the list, but each OptionData element is a class instance, so setting
         // its text edits the dropdown's own option. The quality dropdown needs at least three
         // options and the frame-rate dropdown at least four.
         QualityDropDown.options.ToArray()[0].text = "低";
         QualityDropDown.options.ToArray()[1].text = "正常";
         QualityDropDown.options.ToArray()[2].text = "高";

         FrameRateDropDown.options.ToArray()[0].text = "低";
         FrameRateDropDown.options.ToArray()[1].text = "正常";
         FrameRateDropDown.options.ToArray()[2].text = "流畅";
         FrameRateDropDown.options.ToArray()[3].text = "高清";

         SavedVariables.Load();

         // Setting value fires the dropdowns' change events only when it differs from the current
         // one, so the saved index is also applied here.
         QualityDropDown.value = PlayerPrefs.GetInt("SelectedQuality");
         FrameRateDropDown.value = PlayerPrefs.GetInt("FrameRates");
         SetQuality(QualityDropDown.value);
         SetFrameRate(FrameRateDropDown.value);
         // The caption is set after value, so it shows the label of the frame rate that was loaded.
         FrameRateDropDown.captionText.text = FrameRateDropDown.options[FrameRateDropDown.value].text;

         SensitivitySliderValue.value = Variables.SensitivityValue;
         SmoothnessSliderValue.value = Variables.SmoothnessValue;

    }
    public void AdjustSliderSensitivity()
    {
        sensitivityVal = SensitivitySliderValue.value;
        Variables.SensitivityValue = sensitivityVal;
        SavedVariables.SaveVariables();
    }
    public void AdjustSliderSmoothness()
    {
        smoothnessVal = SmoothnessSliderValue.value;
        Variables.SmoothnessValue = smoothnessVal;
        SavedVariables.SaveVariables();
    }
    public void mute()
    {
        // The new state comes from flipping the isMute field. MuteState is written for
        // MainMenuManager, which turns its toggle off when it reads 1.
        isMute = !isMute;
        if (isMute)
        {
            AudioListener.pause = true;
            PlayerPrefs.SetInt("MuteState", 1);
        }
        else
        {
            AudioListener.pause = false;
            PlayerPrefs.SetInt("MuteState", 0);
        }
    }
    public void SetQuality(int qualityIndex)
    {
        // The index goes straight to the project's quality levels and is stored, so
        // MainMenuManager.Update reapplies it every frame.
        QualitySettings.SetQualityLevel(qualityIndex);
        PlayerPrefs.SetInt("SelectedQuality",qualityIndex);
    }
    public void SetFrameRate(int Index)
    {
        // Indices 0 to 3 give 15, 20, 30 and 60 fps; for example, the first-run index 2 gives 30.
        // Any other index changes nothing and stores nothing.
        if(Index == 0)
        {
            Application.targetFrameRate = 15;
            PlayerPrefs.SetInt("FrameRates", Index);
        }
        else if (Index == 1)
        {
            Application.targetFrameRate = 20;
            PlayerPrefs.SetInt("FrameRates", Index);
        }
        else if (Index == 2)
        {
            Application.targetFrameRate = 30;
            PlayerPrefs.SetInt("FrameRates", Index);
        }
        else if (Index == 3)
        {
            Application.targetFrameRate = 60;
            PlayerPrefs.SetInt("FrameRates", Index);
        }

    }


}
