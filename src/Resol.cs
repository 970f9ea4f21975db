/*
 * Picks a fixed fullscreen resolution and quality level from the iOS device generation reported by
 * iPhoneSettings. Each generation check is a separate if on one value, so at most one branch
 * matches and the order of the checks does not change the result. A device whose generation is not
 * listed keeps whatever resolution and quality it already had.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class Resol : MonoBehaviour
{
    /// <summary>
    /// Every matched branch asks for fullscreen with a preferred refresh rate of 30, except the
    /// fifth-generation iPad, which asks for 60; sizes run from 640 by 480 up to 1280 by 960.
    /// </summary>
    public virtual void Main()
    {
        if (iPhoneSettings.generation == iPhoneGeneration.iPodTouch5Gen)
        {
            // 852 by 480 is about 1.78 to 1, close to 16:9, as is 1136 by 640; the 640 by 480 and
            // iPad sizes below are exactly 4:3, for example 1152 / 864 = 1.333.
            Screen.SetResolution(852, 480, true, 30);
            QualitySettings.currentLevel = QualityLevel.Good;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPhone4)
        {
            Screen.SetResolution(640, 480, true, 30);
            QualitySettings.currentLevel = QualityLevel.Simple;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPhone4S)
        {
            Screen.SetResolution(640, 480, true, 30);
            QualitySettings.currentLevel = QualityLevel.Good;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPhone5)
        {
            Screen.SetResolution(852, 480, true, 30);
            QualitySettings.currentLevel = QualityLevel.Beautiful;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPhone5C)
        {
            Screen.SetResolution(852, 480, true, 30);
            QualitySettings.currentLevel = QualityLevel.Beautiful;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPhone5S)
        {
            Screen.SetResolution(1136, 640, true, 30);
            QualitySettings.currentLevel = QualityLevel.Fantastic;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
        {
            Screen.SetResolution(768, 576, true, 30);
            QualitySettings.currentLevel = QualityLevel.Good;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPad2Gen)
        {
            Screen.SetResolution(768, 576, true, 30);
            QualitySettings.currentLevel = QualityLevel.Good;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
        {
            Screen.SetResolution(1024, 768, true, 30);
            QualitySettings.currentLevel = QualityLevel.Beautiful;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
        {
            Screen.SetResolution(1152, 864, true, 30);
            QualitySettings.currentLevel = QualityLevel.Beautiful;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPadMini2Gen)
        {
            Screen.SetResolution(1152, 864, true, 30);
            QualitySettings.currentLevel = QualityLevel.Fantastic;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPad5Gen)
        {
            Screen.SetResolution(1280, 960, true, 60);
            QualitySettings.currentLevel = QualityLevel.Fantastic;
        }
        // Generations reported as unknown still get a setting: 1024 by 768 for an iPad and 640 by
        // 480 for an iPhone, both at Good quality.
        if (iPhoneSettings.generation == iPhoneGeneration.iPadUnknown)
        {
            Screen.SetResolution(1024, 768, true, 30);
            QualitySettings.currentLevel = QualityLevel.Good;
        }
        if (iPhoneSettings.generation == iPhoneGeneration.iPhoneUnknown)
        {
            Screen.SetResolution(640, 480, true, 30);
            QualitySettings.currentLevel = QualityLevel.Good;
        }
    }
}
