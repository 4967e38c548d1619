/*
 * Drives an outpatient blood-transfusion request form: it loads a stored request into the
 * controls, prefills a new one from the registered patient, saves, submits, deletes and prints it,
 * and lists the patient's requests by date. The fields _brid00, _ghid00 and applyNumber carry the
 * current request between these methods, and an empty applyNumber means nothing has been saved
 * yet. Bind fills the controls and then calls BindJyjg, which loads the result grid into dtJymx.
 * Save and commit each end the same way: Bind reloads the stored values, setBtnState sets the
 * buttons and butDateQuery_Click refreshes the list. Every handler catches its own exceptions and
 * only shows them in a message box.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.Common.Handler;
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.model.emr.ext;
using com.obvivio.his.model.extdto;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    /// <summary>
    /// The request's own logic, after the adverse-reaction report's: Opflag "1" insert, "2" update,
    /// "3" delete; Sqzt00 "0" kept, "1" submitted (as CtrlBloodQuery reads it).
    /// </summary>
    public partial class FrmBloodApply : Form
    {
        /// <summary>
        /// Loads one request by number into the form, with its test results. Nothing found clears
        /// the ids and keeps the controls. The button state is left to the caller.
        /// </summary>
        private void Bind(string sqdh00)
        {
            try
            {
                Xk_sxsq00ExtDTO condition = new Xk_sxsq00ExtDTO();
                condition.Sqdh00 = sqdh00;
                // The number is the only condition. The controls are filled from the first row,
                // while dtMain keeps every returned row for printing.
                ArrayList list = _handler.getBloodApplyList(condition);
                if (list != null && list.Count > 0)
                {
                    dtMain = _handler.ToDataTable<Xk_sxsq00ExtDTO>(list);
                    Xk_sxsq00ExtDTO dto = list[0] as Xk_sxsq00ExtDTO;
                    // Save, submit, BindJyjg and butDateQuery_Click all read these ids and
                    // applyNumber later, so they must be set before BindJyjg runs.
                    _brid00 = dto.Brid00;
                    _ghid00 = dto.Ghid00;
                    applyNumber = dto.Sqdh00;
                    txtXxzxm.Text = dto.Brxm00;
                    txtGhh.Text = dto.Zyh000;
                    txtXb.Text = dto.Brxb00;
                    txtNl.Text = dto.Brnl00;
                    cbKs.Text = dto.Ksmc00;
                    cbJwsxs.Text = dto.Sxs000;
                    cbRsys.Text = dto.Hys000;
                    cbRscs.Text = dto.Scs000;
                    cbSszsd.Text = dto.Sszsd0;
                    cbAbo.Text = dto.Aboxx0;
                    cbRh.Text = dto.Rhxx00;
                    selICD900.Text = dto.Lczdmc;
                    cbSxmd.Text = dto.Sxmd00;
                    cbSxdd.Text = dto.Sxdd00;
                    cbSxxz.Text = dto.Sxxz00;
                    cbYdsxcf.Text = dto.Sxcf00;
                    // Sxsl00 is a double, so 2.0 shows as "2" and 1.5 as "1.5". Save parses it
                    // back with double.TryParse.
                    cbYdsxl.Text = Convert.ToString(dto.Sxsl00);
                    cbYdsxdw.Text = dto.Sxdw00;
                    // The purpose is stored as the caption of a radio button. A stored value
                    // matching neither of the first two captions, including null, selects rbCgyx.
                    rbJjyx.Checked = dto.Sxsqyt == rbJjyx.Text;
                    rbSqbx.Checked = dto.Sxsqyt == rbSqbx.Text;
                    rbCgyx.Checked = !rbJjyx.Checked && !rbSqbx.Checked;
                    txtSqzzys.Text = dto.Sqysxm;
                    txtTsqksm.Text = dto.Tsqksm;
                    // Only "1" shows as submitted. Any other value, null included, shows as kept.
                    // dg_BloodView_CellClick reads this text back to choose the button state.
                    txtZt.Text = dto.Sqzt00 == "1" ? "提交" : "暂存";
                    // Dates are stored as yyyyMMdd and times as HH:mm:ss, as in the adverse-reaction report.
                    if (!string.IsNullOrEmpty(dto.Ydsxrq) && dto.Ydsxrq.Length == 8)
                    {
                        // The length check only guards against short or empty values. An
                        // 8-character string that is not a date still throws, and the catch then
                        // skips BindJyjg.
                        dtYdsxrq.Value = DateTime.ParseExact(dto.Ydsxrq, "yyyyMMdd", null);
                    }
                    if (!string.IsNullOrEmpty(dto.Sqrq00) && dto.Sqrq00.Length == 8)
                    {
                        // A missing Sqsj00 becomes 00:00:00, so a stored date with no time loads
                        // as midnight of that day.
                        dttSqsj.Value = DateTime.ParseExact(dto.Sqrq00 + " " + (dto.Sqsj00 ?? "00:00:00"), "yyyyMMdd HH:mm:ss", null);
                    }
                    // Runs last because its query uses the applyNumber and _brid00 just set.
                    BindJyjg();
                }
                else
                {
                    // dtMain, dtJymx and the grid are not cleared here, so they still hold the
                    // previously loaded request.
                    _brid00 = null;
                    _ghid00 = null;
                    applyNumber = "";
                }
            }
            catch (Exception ex)
            {
                // The message is the body and the full exception text is the caption. The
                // exception goes no further, and this pattern repeats throughout the form.
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Fills the test-result grid: the saved results of this request, or for a new one the
        /// patient's results of the report items named by XK_SXSQBGDJ. Result cells are edited
        /// through the comJyjg drop-down (see comJyjg_Leave).
        /// </summary>
        private void BindJyjg()
        {
            try
            {
                // The drop-down is built once and then reused. Because it is a child control of
                // the grid, its Bounds are in grid coordinates, which is what
                // GetCellDisplayRectangle returns.
                if (comJyjg == null)
                {
                    comJyjg = new ComboBox();
                    comJyjg.DropDownStyle = ComboBoxStyle.DropDownList;
                    // These three texts are the only values a user can pick for a result through
                    // the drop-down.
                    comJyjg.Items.AddRange(new object[] { "阴性", "阳性", "待报" });
                    comJyjg.Visible = false;
                    comJyjg.Leave += new EventHandler(comJyjg_Leave);
                    comJyjg.TextChanged += new EventHandler(comJyjg_TextChanged);
                    testItemGrid.Controls.Add(comJyjg);
                }
                // For an unsaved request applyNumber is "" here, so the query has only the patient
                // and the report id to match on.
                Xk_sqdjg0ExtDTO condition = new Xk_sqdjg0ExtDTO();
                condition.Sqdh00 = applyNumber;
                condition.Brid00 = _brid00;
                condition.Bgdjid = _XK_SXSQBGDJ;
                // The grid is bound to dtJymx directly, so cell edits land in its rows, which Save
                // walks and print passes on.
                dtJymx = _handler.ToDataTable<Xk_sqdjg0ExtDTO>(_handler.getXkSqdjgList(condition));
                testItemGrid.DataSource = dtJymx;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Prefills the recipient from the blood-bank patient record, or from the registration when
        /// there is none. Department and date come from the signed-in user and the clock.
        /// </summary>
        private void setBrxx(Vw_ys_brxxb0ExtDTO patient)
        {
            try
            {
                txtXxzxm.Text = patient.Brxm00;
                txtXb.Text = patient.Brxb00;
                txtNl.Text = patient.Brnl00;
                // Ghh000 goes into the box that Bind fills from Zyh000 and that Save writes back
                // as Zyh000.
                txtGhh.Text = patient.Ghh000;
                cbKs.Text = CommonUIUtil.GetCurUserContext().getLoginBmmc00();
                Xk_brxx00ExtDTO condition = new Xk_brxx00ExtDTO();
                condition.Brid00 = patient.Brid00;
                // Only the first matching record is used. With none, the blood-type and pregnancy
                // fields keep whatever they already showed.
                ArrayList list = _handler.getBloodPatientList(condition);
                if (list != null && list.Count > 0)
                {
                    Xk_brxx00ExtDTO dto = list[0] as Xk_brxx00ExtDTO;
                    cbRsys.Text = Convert.ToString(dto.Chys00);
                    cbRscs.Text = Convert.ToString(dto.Scs000);
                    cbAbo.Text = dto.Zdxx00;
                    cbRh.Text = dto.Rhxx00;
                }
                // As in the adverse-reaction report, pregnancy history is "/" and locked for men.
                if (txtXb.Text == "男")
                {
                    cbRscs.Text = "/";
                    cbRsys.Text = "/";
                    cbRscs.Enabled = false;
                    cbRsys.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Save shows its own error messages and returns false, so this box appears only after
            // every write and the reload have succeeded.
            if (Save())
            {
                MessageBox.Show("保存成功");
            }
        }

        /// <summary>
        /// Checks the required fields, writes the request (a new number from the sequence on the
        /// first save), the recipient's blood-bank record and the test results, then reloads.
        /// </summary>
        private bool Save()
        {
            try
            {
                // Each row pairs a control's text with the label used in the message. The first
                // blank row after Trim stops the save; a blank Rh, for example, shows
                // "RH(D)血型必须填写!".
                string[,] required = { { cbAbo.Text, "ABO血型" }, { cbRh.Text, "RH(D)血型" }, { selICD900.Text, "临床诊断" }, { cbYdsxcf.Text, "预定输血成份" }, { cbYdsxl.Text, "预定输血量" }, { cbYdsxdw.Text, "输血单位" } };
                for (int i = 0; i < required.GetLength(0); i++)
                {
                    if (required[i, 0].Trim() == "")
                    {
                        MessageBox.Show(required[i, 1] + "必须填写!");
                        return false;
                    }
                }
                double sxsl;
                // The quantity must parse as a double under the current culture, so "200" passes
                // and "200ml" is rejected.
                if (!double.TryParse(cbYdsxl.Text, out sxsl))
                {
                    MessageBox.Show("预定输血量必须是数字!");
                    return false;
                }
                Xk_sxsq00ExtDTO dto = new Xk_sxsq00ExtDTO();
                // The first save takes its number from the sequence, and only an insert sets
                // status "0" and Sfsh00 "0". An update leaves both unset on the dto.
                if (applyNumber == "")
                {
                    applyNumber = Convert.ToString(CommonHandler.getSeqValue("SQ_XK_SXSQ00_SQDH00"));
                    dto.Opflag = "1";
                    dto.Sqzt00 = "0";
                    dto.Sfsh00 = "0";
                }
                else
                {
                    dto.Opflag = "2";
                }
                dto.Sqdh00 = applyNumber;
                dto.Brid00 = _brid00;
                dto.Ghid00 = _ghid00;
                dto.Brxm00 = txtXxzxm.Text;
                dto.Zyh000 = txtGhh.Text;
                dto.Brxb00 = txtXb.Text;
                dto.Brnl00 = txtNl.Text;
                dto.Ksmc00 = cbKs.Text;
                // The signed-in department number is converted to int. Non-numeric text throws and
                // ends the save in the catch.
                dto.Sqks00 = Convert.ToInt32(CommonUIUtil.GetCurUserContext().getLoginBmbh00());
                dto.Mzzybz = "门诊";
                dto.Sxs000 = cbJwsxs.Text;
                dto.Hys000 = cbRsys.Text;
                dto.Scs000 = cbRscs.Text;
                dto.Sszsd0 = cbSszsd.Text;
                dto.Aboxx0 = cbAbo.Text;
                dto.Rhxx00 = cbRh.Text;
                dto.Lczdmc = selICD900.Text;
                dto.Sxmd00 = cbSxmd.Text;
                dto.Sxdd00 = cbSxdd.Text;
                dto.Sxxz00 = cbSxxz.Text;
                dto.Sxcf00 = cbYdsxcf.Text;
                dto.Sxsl00 = sxsl;
                dto.Sxdw00 = cbYdsxdw.Text;
                // The same caption text that Bind compares against, so a reload reselects the same
                // button.
                dto.Sxsqyt = rbJjyx.Checked ? rbJjyx.Text : (rbSqbx.Checked ? rbSqbx.Text : rbCgyx.Text);
                // These formats match the ParseExact patterns in Bind.
                dto.Ydsxrq = dtYdsxrq.Value.ToString("yyyyMMdd");
                dto.Sqrq00 = dttSqsj.Value.ToString("yyyyMMdd");
                dto.Sqsj00 = dttSqsj.Value.ToString("HH:mm:ss");
                dto.Sqysxm = txtSqzzys.Text;
                dto.Tsqksm = txtTsqksm.Text;
                _handler.bloodApplyOperate(dto);

                Xk_brxx00ExtDTO brxx = new Xk_brxx00ExtDTO();
                brxx.Brid00 = _brid00;
                // Whether the recipient's record is inserted or updated depends on whether a
                // record for _brid00 already exists. An update writes the form's blood type and
                // pregnancy values over the stored ones.
                brxx.Opflag = _handler.getBloodPatientList(brxx).Count > 0 ? "2" : "1";
                brxx.Xm0000 = txtXxzxm.Text;
                brxx.Xb0000 = txtXb.Text;
                // The birth date comes from the registration only when _patient is set.
                brxx.Csrq00 = _patient != null ? _patient.Brcsrq : null;
                brxx.Chys00 = cbRsys.Text;
                brxx.Scs000 = cbRscs.Text;
                brxx.Zdxx00 = cbAbo.Text;
                brxx.Rhxx00 = cbRh.Text;
                _handler.bloodPatientOperate(brxx);

                // Commits a cell still being edited into dtJymx before its rows are read.
                testItemGrid.EndEdit();
                if (dtJymx != null)
                {
                    foreach (DataRow row in dtJymx.Rows)
                    {
                        Xk_sqdjg0ExtDTO jg = new Xk_sqdjg0ExtDTO();
                        // Rows already stored under this request carry its number and are updated.
                        // Rows loaded for a new request carry another or an empty Sqdh00 and are
                        // inserted under applyNumber, so on a first save every row gets "1".
                        jg.Opflag = Convert.ToString(row["Sqdh00"]) == applyNumber ? "2" : "1";
                        jg.Sqdh00 = applyNumber;
                        jg.Bgdjid = _XK_SXSQBGDJ;
                        jg.Brid00 = _brid00;
                        jg.Bgxmid = Convert.ToString(row["Bgxmid"]);
                        jg.Jyxmmc = Convert.ToString(row["Jyxmmc"]);
                        jg.Jyjg00 = Convert.ToString(row["Jyjg00"]);
                        jg.Dw0000 = Convert.ToString(row["Dw0000"]);
                        jg.Jkbh00 = Convert.ToString(row["Jkbh00"]);
                        jg.Bz0000 = Convert.ToString(row["Bz0000"]);
                        _handler.xkSqdjgOperate(jg);
                    }
                }

                // Reloads what was written, so the form shows the stored values and status before
                // the buttons and list are refreshed.
                Bind(applyNumber);
                setBtnState("Save");
                butDateQuery_Click(null, null);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Submits the saved request (Sqzt00 "1") and hands it to the blood bank's message builder.
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the status is written, so unsaved edits in the controls are not submitted.
                if (applyNumber == "")
                {
                    MessageBox.Show("该申请单还未保存，无法提交");
                    return;
                }
                Xk_sxsq00ExtDTO dto = new Xk_sxsq00ExtDTO();
                dto.Sqdh00 = applyNumber;
                dto.Opflag = "2";
                dto.Sqzt00 = "1";
                _handler.bloodApplyOperate(dto);

                Xk_brxx00ExtDTO brxx = new Xk_brxx00ExtDTO();
                brxx.Brid00 = _brid00;
                ArrayList brxxList = _handler.getBloodPatientList(brxx);
                // The dto is reused as the lookup condition without its Opflag. It still carries
                // Sqzt00 "1", so the lookup matches on the number and the submitted status.
                dto.Opflag = null;
                ArrayList sxsqList = _handler.getBloodApplyList(dto);
                // The builder is called only when the patient is known and the request is found.
                // Without a blood-bank record, the bare brxx holding only Brid00 is passed.
                if (_patient != null && sxsqList.Count > 0)
                {
                    _handler.Blood_Form_Send_BIS(_patient, brxxList.Count > 0 ? brxxList[0] as Xk_brxx00ExtDTO : brxx, sxsqList[0] as Xk_sxsq00ExtDTO);
                }
                Bind(applyNumber);
                setBtnState("Commit");
                butDateQuery_Click(null, null);
                MessageBox.Show("提交成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (applyNumber == "")
            {
                MessageBox.Show("该申请单还未保存，无法删除");
                return;
            }
            // Only OK goes ahead; Cancel or closing the box leaves the request untouched.
            if (DialogResult.OK == MessageBox.Show("是否删除整张申请单?", "注意", MessageBoxButtons.OKCancel))
            {
                try
                {
                    Xk_sxsq00ExtDTO dto = new Xk_sxsq00ExtDTO();
                    dto.Sqdh00 = applyNumber;
                    dto.Opflag = "3";
                    // The delete is sent by number only. This handler writes nothing to the result
                    // rows or the recipient's record.
                    _handler.bloodApplyOperate(dto);
                    MessageBox.Show("删除成功");
                    // The list is refreshed before btnAdd_Click, so the deleted request no longer
                    // appears in it.
                    butDateQuery_Click(null, null);
                    btnAdd_Click(null, null);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Prints the loaded request (data source "A") with its test results ("B").
        /// </summary>
        private void btnPrintf_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is printed and no message is shown until a request has been loaded.
                // dtJymx may still be null here if BindJyjg failed.
                if (dtMain != null)
                {
                    fr3Printf frp = new fr3Printf("输血申请单.frx", dtMain, dtJymx);
                    frp.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A click on a result cell of an editable grid opens the drop-down over that cell; the
        /// cell travels in its Tag.
        /// </summary>
        private void dg_JyxmView_MouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = testItemGrid.HitTest(e.X, e.Y);
            // Clicks are ignored when the drop-down was never built, when the grid is read-only,
            // on the header row (RowIndex -1) or on any column other than the result column.
            if (comJyjg == null || testItemGrid.ReadOnly || hit.RowIndex < 0 || hit.ColumnIndex != clmJYJG00.Index)
            {
                return;
            }
            // Opens with nothing selected rather than showing the cell's current value.
            comJyjg.SelectedIndex = -1;
            comJyjg.Tag = testItemGrid.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
            // The bounds are set on every click, so the single drop-down moves to whichever cell
            // was clicked.
            comJyjg.Bounds = testItemGrid.GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
            comJyjg.Visible = true;
            comJyjg.Focus();
        }

        /// <summary>
        /// Same unit rule as the adverse-reaction report: red cells and cryoprecipitate in U,
        /// plasma and whole blood in ml, platelets in treatment doses.
        /// </summary>
        private void cbYdsxcf_SelectedValueChanged(object sender, EventArgs e)
        {
            // Matching is by suffix and the checks run in order, so "悬浮红细胞" gives U. A component
            // matching none of the checks leaves the unit unchanged.
            string cf = cbYdsxcf.Text;
            if (cf.EndsWith("红细胞") || cf == "滤白冷沉淀凝血因子")
            {
                cbYdsxdw.Text = "U";
            }
            else if (cf.EndsWith("血浆") || cf.EndsWith("全血"))
            {
                cbYdsxdw.Text = "ml";
            }
            else if (cf.EndsWith("血小板"))
            {
                cbYdsxdw.Text = "治疗量";
            }
        }

        /// <summary>
        /// A purpose of 术前备血 makes the request a pre-operative one.
        /// </summary>
        private void cbSxmd_SelectedValueChanged(object sender, EventArgs e)
        {
            // The purpose must equal the radio caption exactly. Choosing another purpose does not
            // uncheck rbSqbx.
            if (cbSxmd.Text == rbSqbx.Text)
            {
                rbSqbx.Checked = true;
            }
        }

        private void dg_BloodView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg_BloodView.CurrentRow == null)
            {
                return;
            }
            // The ClmId cell holds the request number. Rows with an empty value are ignored.
            string value = Convert.ToString(dg_BloodView.CurrentRow.Cells[ClmId.Index].Value);
            if (!string.IsNullOrEmpty(value))
            {
                Bind(value);
                // If Bind found nothing or failed, txtZt still holds the previous status, and that
                // status sets the buttons.
                setBtnState(txtZt.Text == "提交" ? "Commit" : "Save");
            }
        }

        /// <summary>
        /// Lists the patient's requests in the date range (whole days, yyyyMMdd). Called with nulls
        /// to refresh.
        /// </summary>
        private void butDateQuery_Click(object sender, EventArgs e)
        {
            try
            {
                Xk_sxsq00ExtDTO condition = new Xk_sxsq00ExtDTO();
                // The list is limited to the current patient's outpatient requests.
                condition.Brid00 = _brid00;
                condition.Mzzybz = "门诊";
                // Only the day part of each picker is used, so times of day have no effect on the
                // range.
                condition.Sqrq01 = startDate.Value.ToString("yyyyMMdd");
                condition.Sqrq02 = endDate.Value.ToString("yyyyMMdd");
                // The ArrayList is bound directly, not converted to a DataTable as in Bind.
                dg_BloodView.DataSource = _handler.getBloodApplyList(condition);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
