/*
 * Handles the blood transfusion adverse-reaction form's import, print, validation and button or
 * grid events. Import opens FormBloodImport, then uses the chosen application number to query
 * _handler twice, once for the transfusion application and once for the blood issue record, and
 * copies the first record of each into the form's controls. checkData checks required fields in a
 * fixed order, stops at the first one that fails, shows a message and moves focus there, then
 * applies byte-length limits to the free-text fields. Grid clicks and Cancel reload a record
 * through Bind, and Update and Cancel switch the buttons through SetBtnState.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using com.obvivio.his.model.extdto;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodUntowardEffect : Form
    {
        #region 核心业务方法

        /// <summary>
        /// 导入
        /// </summary>        
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Any exception from the dialog, the two queries or the date parsing below lands in
            // the catch, which shows the message as the text and the full exception string as the
            // caption.
            try
            {
                FormBloodImport f = new FormBloodImport();
                f.ShowDialog();

                // The form changes only when the dialog returns OK with a non-empty application
                // number; if it is cancelled or the number is empty, nothing on the form changes.
                if (f.DialogResult == DialogResult.OK && !string.IsNullOrEmpty(f.ApplyNo))
                {
                    // When btnUpdate is enabled, btnAdd_Click runs first with null sender and
                    // arguments, so the imported values are written after that handler has reset
                    // the form; the handler must cope with the nulls.
                    if (btnUpdate.Enabled)
                    {
                        btnAdd_Click(null, null);
                    }

                    string sqdh00 = f.ApplyNo;

                    //输血申请信息
                    Xk_sxsq00ExtDTO sxsq00 = new Xk_sxsq00ExtDTO();
                    sxsq00.Sqdh00 = sqdh00;
                    // The query is filtered only by application number and only element 0 is used;
                    // when the list is null or empty, applyNo and the diagnosis and
                    // planned-transfusion controls keep their current values.
                    ArrayList ldt = _handler.getBloodApplyList(sxsq00);
                    if (ldt != null && ldt.Count > 0)
                    {
                        // The as cast yields null for an element of another type, and the next
                        // line would then throw a NullReferenceException that the catch reports.
                        Xk_sxsq00ExtDTO dtosqd = ldt[0] as Xk_sxsq00ExtDTO;
                        // applyNo is taken from the returned record rather than from the dialog's
                        // value.
                        applyNo = dtosqd.Sqdh00;

                        selICD900.Text = dtosqd.Lczdmc;
                        cbYdsxcf.Text = dtosqd.Sxcf00;
                        cbYdsxl.Text = Convert.ToString(dtosqd.Sxsl00);
                        cbYdsxdw.Text = dtosqd.Sxdw00;
                    }

                    //血库信息
                    Xk_xyck00ExtDTO xyck = new Xk_xyck00ExtDTO();
                    xyck.Sqdh00 = sqdh00;
                    // The blood issue query uses the same application number; again only the first
                    // record fills the bag number and blood-type controls.
                    ArrayList dts = _handler.GetXkxyckList(xyck);
                    if (dts != null && dts.Count > 0)
                    {
                        Xk_xyck00ExtDTO dto = dts[0] as Xk_xyck00ExtDTO;

                        // Ckrq00 is read as a compact date: characters 0-3 are the year, 4-5 the
                        // month and 6-7 the day. These are joined with dashes, and Cksj00 follows
                        // after a space. A value shorter than eight characters makes Substring
                        // throw, and text that will not parse makes Convert.ToDateTime throw; both
                        // are caught. An empty date leaves dttFxsj unchanged.
                        if (!string.IsNullOrEmpty(dto.Ckrq00))
                            dttFxsj.Value = Convert.ToDateTime(dto.Ckrq00.Substring(0, 4) + "-" + dto.Ckrq00.Substring(4, 2) + "-" + dto.Ckrq00.Substring(6, 2) + " " + dto.Cksj00);

                        cbXdh.Text = dto.Xdbh00;
                        cbXdabo.Text = dto.Xx0000;
                        cbXdrh.Text = dto.Rhxx00;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 打印
        /// </summary>        
        private void btnPrintf_Click(object sender, EventArgs e)
        {
            try
            {
                // When dtMain is null the click does nothing and shows no message.
                if (dtMain != null)
                {
                    // The report template file name and dtMain are passed together to fr3Printf,
                    // which is shown modally.
                    fr3Printf frp = new fr3Printf("输血不良反应单.frx", dtMain);
                    frp.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 辅助业务方法
        /// <summary>
        /// Returns false at the first failed check, after showing its message and focusing that
        /// control, so the user only ever sees one problem at a time. It returns true only after
        /// every check in this order has passed.
        /// </summary>
        private bool checkData()
        {
            // The two pregnancy fields are required only when the sex text contains the female
            // character; any other value skips both checks.
            if (txtXb.Text.Contains("女"))
            {
                // Each required check compares with an empty string only, so text made up of
                // spaces counts as filled.
                if (cbRsys.Text == "")
                {
                    MessageBox.Show("妊娠史孕必须填写!");
                    cbRsys.Focus();
                    return false;
                }
                if (cbRscs.Text == "")
                {
                    MessageBox.Show("妊娠史产必须填写!");
                    cbRscs.Focus();
                    return false;
                }
            }
            if (cbJwsxs.Text == "")
            {
                MessageBox.Show("输血史必须填写!");
                cbJwsxs.Focus();
                return false;
            }

            if (cbAbo.Text == "")
            {
                MessageBox.Show("ABO血型必须填写!");
                cbAbo.Focus();
                return false;
            }

            if (cbRh.Text == "")
            {
                MessageBox.Show("RH(D)血型必须填写!");
                cbRh.Focus();
                return false;
            }

            if (selICD900.Text == "")
            {
                MessageBox.Show("临床诊断必须填写!");
                selICD900.Focus();
                return false;
            }

            if (cbYdsxcf.Text == "")
            {
                MessageBox.Show("输血成份必须填写!");
                cbYdsxcf.Focus();
                return false;
            }

            if (cbYdsxl.Text == "")
            {
                MessageBox.Show("输血量必须填写!");
                cbYdsxl.Focus();
                return false;
            }

            if (cbYdsxdw.Text == "")
            {
                MessageBox.Show("输血单位必须填写!");
                cbYdsxdw.Focus();
                return false;
            }

            if (cbCysxl.Text == "")
            {
                MessageBox.Show("残余输血量必须填写!");
                cbCysxl.Focus();
                return false;
            }
            if (cbCysxdw.Text == "")
            {
                MessageBox.Show("残余输血单位必须填写!");
                cbCysxdw.Focus();
                return false;
            }

            if (cbYywg.Text == "")
            {
                MessageBox.Show("余液外观必须填写!");
                cbYywg.Focus();
                return false;
            }
            #region 血袋信息

            // A picker value equal to DateTime.MinValue (midnight, 0001-01-01) counts as unset;
            // any other value passes.
            if (dttFxsj.Value == Convert.ToDateTime("0001-01-01 00:00:00"))
            {
                MessageBox.Show("发血时间必须填写!");
                dttFxsj.Focus();
                return false;
            }
            if (dttKssysj.Value == Convert.ToDateTime("0001-01-01 00:00:00"))
            {
                MessageBox.Show("开始输液时间必须填写!");
                dttKssysj.Focus();
                return false;
            }
            if (dttKsfysj.Value == Convert.ToDateTime("0001-01-01 00:00:00"))
            {
                MessageBox.Show("开始反应时间必须填写!");
                dttKsfysj.Focus();
                return false;
            }
            if (cbXdh.Text == "")
            {
                MessageBox.Show("血袋号必须填写!");
                cbXdh.Focus();
                return false;
            }
            if (cbXdabo.Text == "")
            {
                MessageBox.Show("血袋ABO血型必须填写!");
                cbXdabo.Focus();
                return false;
            }
            if (cbXdrh.Text == "")
            {
                MessageBox.Show("血袋RH(D)血型必须填写!");
                cbXdrh.Focus();
                return false;
            }
            #endregion

            #region 病况检验
            if (txtBrfylczz.Text == "")
            {
                MessageBox.Show("病人反应临床症状必须填写!");
                txtBrfylczz.Focus();
                return false;
            }
            if (txtLccqcs.Text == "")
            {
                MessageBox.Show("临床采取措施必须填写!");
                txtLccqcs.Focus();
                return false;
            }
            if (txtBqhjqk.Text == "")
            {
                MessageBox.Show("病情缓解情况必须填写!");
                txtBqhjqk.Focus();
                return false;
            }
            #endregion

            #region   一次性输血器信息
            if (txtYcxcj.Text == "")
            {
                MessageBox.Show("一次性用品厂家必须填写!");
                txtYcxcj.Focus();
                return false;
            }
            if (txtYcxph.Text == "")
            {
                MessageBox.Show("一次性用品厂家批号必须填写!");
                txtYcxph.Focus();
                return false;
            }
            #endregion

            #region 长度验证

            // Length is the byte count of the trimmed text under Encoding.Default, so it depends
            // on the system code page. With >= the limit itself is rejected: under a two-byte
            // encoding 25 Chinese characters make 50 bytes and fail, and at most 49 bytes are
            // accepted.
            if (Encoding.Default.GetBytes(txtYcxcj.Text.Trim()).Length >= 50)
            {
                MessageBox.Show("一次性用品厂家,内容太长，不能超过50个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtYcxcj.Focus();
                return false;
            }

            // Same rule with a 500-byte limit, so at most 499 bytes pass; the next three fields
            // use the same bound.
            if (Encoding.Default.GetBytes(txtYcxph.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("一次性用品厂家批号,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtYcxph.Focus();
                return false;
            }

            if (Encoding.Default.GetBytes(txtBrfylczz.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("病人反应临床症状,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBrfylczz.Focus();
                return false;
            }

            if (Encoding.Default.GetBytes(txtLccqcs.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("临床采取措施,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtLccqcs.Focus();
                return false;
            }
            
            if (Encoding.Default.GetBytes(txtBqhjqk.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("病情缓解情况,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtBqhjqk.Focus();
                return false;
            }
            #endregion

            #region 细菌培养数据长度验证
            // The bacterial culture fields have no required check, so empty text passes and only
            // the 500-byte bound applies.
            if (Encoding.Default.GetBytes(txtXjyy.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("细菌培养结果：余液,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtXjyy.Focus();
                return false;
            }
            if (Encoding.Default.GetBytes(txtXjsyq.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("细菌培养结果：输液器,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtXjsyq.Focus();
                return false;
            }
            if (Encoding.Default.GetBytes(txtXjlzz.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("细菌培养结果：留置针,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtXjlzz.Focus();
                return false;
            }
            if (Encoding.Default.GetBytes(txtXjx.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("细菌培养结果：血,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtXjx.Focus();
                return false;
            }
            #endregion 细菌培养数据长度验证

            #region 热源试验数据长度验证
            // The pyrogen test field is optional too and only has its byte length checked.
            if (Encoding.Default.GetBytes(txtRysy.Text.Trim()).Length >= 500)
            {
                MessageBox.Show("热源试验,内容太长，不能超过500个字符（中文占用两个字符）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtRysy.Focus();
                return false;
            }
            #endregion 热源试验数据长度验证
            // Reached only when every required and length check above has passed.
            return true;
        }
        #endregion

        #region 事件
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void selICD900_Load(object sender, EventArgs e)
        {

        }

        private void cbYdsxdw_TextChanged(object sender, EventArgs e)
        {
            // The residual unit mirrors the planned unit on every change, so a manual entry in
            // cbCysxdw is overwritten the next time cbYdsxdw changes, including when import sets
            // it.
            cbCysxdw.Text = cbYdsxdw.Text;
        }

        private void dg_BloodView_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // Reads the id column of the current row; a missing current row or a non-numeric
                // id throws and is reported by the catch, and an empty id does nothing.
                string value = Convert.ToString(dg_BloodView.CurrentRow.Cells[ClmId.Index].Value);
                if (!string.IsNullOrEmpty(value))
                {
                    // Bind takes the id as a long and loads that record into the form.
                    Bind(Convert.ToInt64(value));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Passes the mode string "Update" to SetBtnState, which sets the buttons for this
            // mode.
            SetBtnState("Update");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Binding _recordId again refills the controls from the stored record before the
            // buttons return to the "Save" state.
            Bind(_recordId);
            SetBtnState("Save");
        }
        #endregion

    }
}
