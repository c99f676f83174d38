using System;
using System.Data;
using System.Drawing;
using PriroZa.COM;
using PriroZa.DAL;
using Xunit;

namespace PriroZa.Tests
{
    /// <summary>The instruction dialogs for sessions, pack instructions and materials, against the stand-ins.</summary>
    public class SessionDialogTests
    {
        public SessionDialogTests() { Shed.Start(); }

        /// <summary>
        /// Reads a single scalar result as an int, for COUNT queries and numeric columns.
        /// </summary>
        static int Count(string sql, params object[] values) { return Convert.ToInt32(Shed.Scalar(sql, values)); }

        /// <summary>A pack instruction uploaded to every grader; returns its id.</summary>
        internal static int UploadedPack(string name, decimal low, decimal high)
        {
            int pack = Shed.AddPack(name, low, high);
            // The grader instruction library is refreshed so the new pack shows up as missing on
            // each grader before the upload runs.
            Graders.UpdateGraderInstructionLibrary();
            Shed.Ui(() => { using (var dlg = new InstructionsUpload()) { dlg.work = dlg.Targets(); dlg.Run(null); } });
            return pack;
        }

        [Fact]
        public void ClearStatsMarksTheGraderCleared()
        {
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsClearStats())
                    Assert.Equal(InstructionsDialog.STR_Success, GraderDialogTests.Send(dlg, "4")[0].result);
            });
            // The grader's status must be non-blank after clearing, and a cleared time must be
            // stored.
            Assert.Equal("Clear", GraderDialogTests.Column(4, "status").Trim().Length > 0 ? "Clear" : "");
            Assert.NotEqual("", GraderDialogTests.Column(4, "clearedDateTime"));
        }

        [Fact]
        public void UploadSendsEachGraderTheInstructionsItLacks()
        {
            int pack = Shed.AddPack("UPL1", 1.100m, 1.200m);
            Graders.UpdateGraderInstructionLibrary();
            // A new pack is missing on every grader, so Targets should hold one item for each.
            Assert.Equal(Shed.Graders.Length, PackLibrary.GetGradersWithOutInstructions(Main.session_id, pack).Tables[0].Rows.Count);
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsUpload())
                {
                    dlg.work = dlg.Targets();
                    Assert.Equal(Shed.Graders.Length, dlg.work.FindAll(w => w.item == "UPL1").Count);
                    dlg.Run(null);
                    Assert.All(dlg.work, w => Assert.Equal(InstructionsDialog.STR_Success, w.result));
                }
            });
            int checksum = int.Parse(PackLibrary.GetByID(pack)["checksum"].ToString());
            // Each grader's row must be marked Success and hold the pack's own checksum.
            Assert.Equal(Shed.Graders.Length, Count("SELECT COUNT(*) FROM dbo.grader_pack_instructions WHERE pack_library_id = @p0 AND status = 'Success' AND checksum = @p1", pack, checksum));
            Assert.Equal(0, Count("SELECT needsUpload FROM vwPack_NeedUploadCount WHERE pack_library_id = @p0", pack));
            // a failed grader, or one holding another checksum, needs it again
            Data.ExecuteScalar("UPDATE dbo.grader_pack_instructions SET status = 'Fail' WHERE pack_library_id = @p AND network_id = 2", Data.Param("@p", SqlDbType.Int, pack));
            Data.ExecuteScalar("UPDATE dbo.grader_pack_instructions SET checksum = 1 WHERE pack_library_id = @p AND network_id = 3", Data.Param("@p", SqlDbType.Int, pack));
            // Grader 2's failure and grader 3's checksum of 1 each make the pack needed again,
            // giving 2 graders.
            Assert.Equal(2, PackLibrary.GetGradersWithOutInstructions(Main.session_id, pack).Tables[0].Rows.Count);
        }

        [Fact]
        public void SetPutsTheGroupsInstructionsOnTheButtonsInOrder()
        {
            int a = UploadedPack("SETA", 1.0m, 1.1m), b = UploadedPack("SETB", 2.0m, 2.1m);
            Group.AddGroup("Set " + a, Main.session_id);
            int group = Group.GetNewest();
            Group.AddGroupInstruction(group, b, 0);
            // Instruction b is added before a, so the set order follows insertion: b goes on
            // button 0 and a on button 1.
            Group.AddGroupInstruction(group, a, 0);
            Group.AddGroupGrader(group, 2);
            Group.AddGroupGrader(group, 3);
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsSet { fromGroup = group })
                {
                    dlg.work = dlg.Targets();
                    var set = (InstructionSet)dlg.work[0].data;
                    Assert.Equal(b.ToString("000"), set.prod0);
                    Assert.Equal(a.ToString("000"), set.prod1);
                    // Unused buttons are sent as 000.
                    Assert.Equal("000", set.prod2);
                    // check0 is hex, so parsing it should give the pack's decimal checksum.
                    Assert.Equal(PackLibrary.GetByID(b)["checksum"].ToString(), int.Parse(set.check0, System.Globalization.NumberStyles.HexNumber).ToString());
                    dlg.Run(null);
                    Assert.All(dlg.work, w => Assert.Equal(InstructionsDialog.STR_Success, w.result));
                }
            });
            Assert.Equal(2, Group.CountCurrentGraders(group));
            // On grader 3, pack a sits on button 1.
            Assert.Equal(1, Count("SELECT num FROM dbo.grader_pack_instructions WHERE pack_library_id = @p0 AND network_id = 3", a));
            // Once the set has been sent, no instruction of the group still needs setting.
            foreach (DataRow dr in Group.GetPackInstructions(group).Tables[0].Rows)
                Assert.Equal("0", dr["needsSet"].ToString());
        }

        [Fact]
        public void SetOpenedWithoutAGroupSendsTheGroupPickedLast()
        {
            int pack = UploadedPack("PICK", 1.0m, 1.1m);
            int[] groups = new int[2];
            for (int i = 0; i < 2; i++)
            {
                Group.AddGroup("Pick " + pack + i, Main.session_id);
                groups[i] = Group.GetNewest();
                Group.AddGroupInstruction(groups[i], pack, 0);
                Group.AddGroupGrader(groups[i], 4 + i);
            }
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsSet())
                {
                    foreach (int group in groups)
                    {
                        foreach (GroupList item in dlg.cboGroup.Items)
                            if (item.id == group) dlg.cboGroup.SelectedItem = item;
                        Assert.Equal("Group " + group, dlg.Targets()[0].item);
                    }
                }
            });
        }

        [Fact]
        public void UpdateLimitsSavesThemAndSendsThemToTheGroupsGraders()
        {
            int pack = UploadedPack("LIM1", 1.0m, 1.1m);
            Group.AddGroup("Limits " + pack, Main.session_id);
            int group = Group.GetNewest();
            Group.AddGroupInstruction(group, pack, 0);
            Group.AddGroupGrader(group, 4);
            // The group is set on grader 4 first, so the new limits have a grader to go to.
            Shed.Ui(() => { using (var dlg = new InstructionsSet { fromGroup = group }) { dlg.work = dlg.Targets(); dlg.Run(null); } });
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsUpdateLimits { fromGroup = group, product_id = 0, group_name = "Limits", pack_name = "LIM1", pack_desc = "", low = "1.000", high = "1.100" })
                {
                    dlg.nmLow.Value = 1.050m;
                    dlg.nmHigh.Value = 1.150m;
                    dlg.work = dlg.Targets();
                    dlg.Run(null);
                    // The group has one grader, so the update makes a single work item.
                    Assert.Single(dlg.work);
                    Assert.Equal(InstructionsDialog.STR_Success, dlg.work[0].result);
                }
            });
            DataRow row = PackLibrary.GetByID(pack);
            Assert.Equal("1.050", row["lim_low"].ToString());
            // The checksum is worked out again from the new limits, and grader 4 must hold that
            // same value.
            Assert.Equal(Globals.CheckSumPackConvert("LIM1", 1.050m, 1.150m, 0.100m, 0.012m, 0.005m, 2, 0, 0, 0).ToString(), row["checksum"].ToString());
            Assert.Equal(row["checksum"].ToString(), Shed.Scalar("SELECT checksum FROM dbo.grader_pack_instructions WHERE pack_library_id = @p0 AND network_id = 4", pack).ToString());
        }

        [Fact]
        public void ImagesAreTransferredAndVerifiedWhileGstPollingWaits()
        {
            byte[] image = null, thumb = null;
            Shed.Ui(() =>
            {
                using (Bitmap bmp = new Bitmap(40, 30))
                {
                    using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.OrangeRed);
                    // The same bitmap gives the image and the thumbnail bytes stored with the
                    // material.
                    image = Globals.GetImage(bmp, 150);
                    thumb = Globals.GetImage(bmp, 75);
                }
            });
            Materials.AddMaterial("IMG" + DateTime.Now.Ticks % 10000, "Punnet", 10, 0, image, thumb, 0.015m);
            int material = Materials.GetNewest();
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsImage())
                {
                    dlg.work = dlg.Targets();
                    // The new material yields one image item for each grader.
                    Assert.Equal(Shed.Graders.Length, dlg.work.FindAll(w => ((Images)w.data).material_id == material).Count);
                    dlg.Run(null);
                    Assert.All(dlg.work, w => Assert.Equal(InstructionsDialog.STR_Success, w.result));
                }
            });
            // GST polling pauses while images are sent and must be running again when Run returns.
            Assert.False(Shed.Main.serial_1.pauseGST);
            Assert.Equal(Shed.Graders.Length, Count("SELECT COUNT(*) FROM dbo.grader_images WHERE material_id = @p0 AND status = 'IMG OK'", material));
            Assert.Empty(Materials.GetGradersWithOutImages(Main.session_id, material).Tables[0].Rows);
        }

        [Fact]
        public void LogOutClocksEveryoneOutAtTheGrader()
        {
            Staff.AddStaff(Shed.NewStaffNo(), "Out", "Going", "ID9006", 0, true, "", "");
            int staff = Staff.GetNewest();
            // The staff member works at station 5, which logging out grader 6 should clear.
            StaffTimesheet.Add(staff, Main.session_id, 5, DateTime.Now.AddMinutes(-10), null, false);
            Shed.Ui(() =>
            {
                using (var dlg = new InstructionsLogOut())
                    Assert.Equal(InstructionsDialog.STR_Success, GraderDialogTests.Send(dlg, "6")[0].result);
            });
            Assert.Equal(0, Count("SELECT COUNT(*) FROM dbo.staff_timesheet WHERE staff_id = @p0 AND endDateTime IS NULL", staff));
            // The grader's staff list is set to the STR_NoStaff value.
            Assert.Equal(InstructionsLogOut.STR_NoStaff, Shed.Scalar("SELECT staff_list FROM dbo.grader_staff_sessions WHERE session_id = @p0 AND network_id = 6", Main.session_id));
        }

        [Fact]
        public void LoiCompletesForAnUnknownTagWithoutClockingAnyone()
        {
            int before = Count("SELECT COUNT(*) FROM dbo.staff_timesheet");
            using (var loi = new InstructionsLOI())
            {
                // An LOI for a tag that no staff member holds still completes, and the timesheet
                // count stays as it was.
                loi.btnSend_Click(7, "FFFFFE", null, null, true);
                Assert.True(loi.completedDone);
            }
            Assert.Equal(before, Count("SELECT COUNT(*) FROM dbo.staff_timesheet"));
        }
    }
}
