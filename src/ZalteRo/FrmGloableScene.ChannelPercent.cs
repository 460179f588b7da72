/*
 * Refreshes the channel controls for one device after a reply for it arrives, reading each
 * channel's percentage from the shared receive buffer CsConst.myReceiveTmp.myRevBuf. Only one
 * panel is handled per call: pnlTargetScene when it is visible, otherwise pnlScene2. Every
 * UserChannel whose subnet and device match is updated, with isLoad raised while the value is
 * applied and lowered afterwards. For channels shown in scene view with a channel list, the
 * received value is compared with the scene's stored level, and a difference sets that level
 * entry's isSaveLevel flag.
 */
using System.Linq;
using System.Windows.Forms;


namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        private delegate void FlushClient(UserControlDeviceControl tmp);

        /// <summary>
        /// temp is used only for its SubnetID and DeviceID. The values themselves come from
        /// myRevBuf, where a channel's byte sits at 25 + ChannelID, so ChannelID 3 reads
        /// myRevBuf[28].
        /// </summary>
        private void RefreshChannelPercent(GloableScenChannelList temp)
        {
            GloableScenSceneLevele temp2;
            // The panels are exclusive here, so if both are visible only pnlTargetScene is
            // refreshed.
            if (pnlTargetScene.Visible == true)
            {
                for (int j = 0; j < pnlTargetScene.Controls.Count; j++)
                {
                    if (pnlTargetScene.Controls[j] is UserChannel)
                    {
                        // Every matching channel of the device is updated, not just the first,
                        // because a device can appear several times on the panel.
                        if (((UserChannel)pnlTargetScene.Controls[j]).SubnetID == temp.SubnetID && ((UserChannel)pnlTargetScene.Controls[j]).DeviceID == temp.DeviceID)
                        {
                            ((UserChannel)pnlTargetScene.Controls[j]).isLoad = true;
                            ((UserChannel)pnlTargetScene.Controls[j]).SetPercent(CsConst.myReceiveTmp.myRevBuf[25 + ((UserChannel)pnlTargetScene.Controls[j]).ChannelID]);

                            // Only scene-view channels are compared with a stored level; other
                            // channels just show the new percentage.
                            if (((UserChannel)pnlTargetScene.Controls[j]).isSceneView == true)
                            {
                                if (((UserChannel)pnlTargetScene.Controls[j]).GloableScenChannelListTmp != null)
                                {
                                    ((UserChannel)pnlTargetScene.Controls[j]).SetPercent(CsConst.myReceiveTmp.myRevBuf[25 + ((UserChannel)pnlTargetScene.Controls[j]).ChannelID]);

                                    // This looks up the level entry for this channel's subnet,
                                    // device and scene in its GloableScenTmp, and yields null when
                                    // no entry matches.
                                    temp2 = ((UserChannel)pnlTargetScene.Controls[j]).GloableScenTmp.myGloableScenSceneLevele.
                                            Where(P => P.SubnetID == ((UserChannel)pnlTargetScene.Controls[j]).SubnetID && P.DeviceID == ((UserChannel)pnlTargetScene.Controls[j]).DeviceID && P.SceneID == ((UserChannel)pnlTargetScene.Controls[j]).SceneID).FirstOrDefault();

                                    // LevelList is zero-based while ChannelID starts at 1, so
                                    // ChannelID 1 compares LevelList[0] with myRevBuf[26].
                                    if (temp2.LevelList[((UserChannel)pnlTargetScene.Controls[j]).ChannelID - 1] != CsConst.myReceiveTmp.myRevBuf[25 + ((UserChannel)pnlTargetScene.Controls[j]).ChannelID])
                                    {
                                        // The flag is only ever set here and is never cleared by
                                        // this method.
                                        temp2.isSaveLevel = true;
                                    }
                                }
                            }
                            ((UserChannel)pnlTargetScene.Controls[j]).isLoad = false;
                        }
                    }
                }
            }
            else if (pnlScene2.Visible == true)
            {
                // Same matching and update as the pnlTargetScene branch, applied to the second
                // scene panel.
                for (int j = 0; j < pnlScene2.Controls.Count; j++)
                {
                    if (pnlScene2.Controls[j] is UserChannel)
                    {
                        if (((UserChannel)pnlScene2.Controls[j]).SubnetID == temp.SubnetID && ((UserChannel)pnlScene2.Controls[j]).DeviceID == temp.DeviceID)
                        {
                            ((UserChannel)pnlScene2.Controls[j]).isLoad = true;
                            ((UserChannel)pnlScene2.Controls[j]).SetPercent(CsConst.myReceiveTmp.myRevBuf[25 + ((UserChannel)pnlScene2.Controls[j]).ChannelID]);

                            if (((UserChannel)pnlScene2.Controls[j]).isSceneView == true)
                            {
                                if (((UserChannel)pnlScene2.Controls[j]).GloableScenChannelListTmp != null)
                                {
                                    ((UserChannel)pnlScene2.Controls[j]).SetPercent(CsConst.myReceiveTmp.myRevBuf[25 + ((UserChannel)pnlScene2.Controls[j]).ChannelID]);

                                    // As above, this yields null when the scene has no level entry
                                    // for this channel.
                                    temp2 = ((UserChannel)pnlScene2.Controls[j]).GloableScenTmp.myGloableScenSceneLevele.
                                            Where(P => P.SubnetID == ((UserChannel)pnlScene2.Controls[j]).SubnetID && P.DeviceID == ((UserChannel)pnlScene2.Controls[j]).DeviceID && P.SceneID == ((UserChannel)pnlScene2.Controls[j]).SceneID).FirstOrDefault();

                                    // Same index offsets as above: LevelList[ChannelID - 1] is
                                    // compared with myRevBuf[25 + ChannelID]. A channel dropped into
                                    // the scene has no level entry until a level is set.
                                    if (temp2 != null && temp2.LevelList[((UserChannel)pnlScene2.Controls[j]).ChannelID - 1] != CsConst.myReceiveTmp.myRevBuf[25 + ((UserChannel)pnlScene2.Controls[j]).ChannelID])
                                    {
                                        // This marks the scene's stored level as out of step with
                                        // the device's current value.
                                        temp2.isSaveLevel = true;
                                    }
                                }
                            }
                            ((UserChannel)pnlScene2.Controls[j]).isLoad = false;
                        }
                    }
                }
            }
        }
    }
}
