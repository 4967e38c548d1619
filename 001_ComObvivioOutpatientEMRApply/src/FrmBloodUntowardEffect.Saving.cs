/*
 * Loads a blood transfusion adverse-reaction form into its controls, reads it back out, and saves,
 * deletes or lists such forms through _handler. When an existing record is opened, SetSxsq fills
 * every control from it; for a new form, SetSxbrxx fills patient details and the recorder's name.
 * Save runs checkData and picks insert or update by whether _recordId holds a value. It builds the
 * object from the controls, sends it with an Opflag, then rebinds and requeries the list. Dates
 * travel as a yyyyMMdd string plus a separate HH:mm:ss string, which the loading code joins back
 * into one DateTime.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Com.Obvivio.PubSystem.Common.Util;
using com.obvivio.his.model.extdto;
using Com.Obvivio.PubSystem.Common.Handler;

namespace Com.Obvivio.OutpatientEMR.Apply
{
    public partial class FrmBloodUntowardEffect : Form
    {
        /// <summary>
        /// 添加输血申请
        /// </summary>
        private void SetSxsq(Xk_sxblfyExtDTO dto)
        {
            // Any failure, such as a badly formed stored date, jumps to the message box below.
            // Fields after the failing line stay unset, and SetBtnState is not reached.
            try
            {
                this.txtXxzxm.Text = dto.Brxm00;//姓名
                this.txtGhh.Text = dto.Ghh000;//挂号号
                this.txtXb.Text = dto.Brxb00;
                this.txtNl.Text = dto.Brnl00;
                this.cbKs.Text = dto.Ks0000;
                this.cbJwsxs.Text = dto.Sxs000;//经外输血史
                this.cbRsys.Text = dto.Hys000;
                this.cbRscs.Text = dto.Scs000;
                this.cbAbo.Text = dto.Aboxx0;
                this.cbRh.Text = dto.Rhxx00;
                this.selICD900.Text = dto.Lczd00;//临床诊断
                this.cbYdsxcf.Text = dto.Sxcf00;
                this.cbYdsxl.Text = dto.Sxsl00;
                this.cbYdsxdw.Text = dto.Sxdw00;//拟用输血量
                this.cbCysxl.Text = dto.Cysxsl;
                this.cbCysxdw.Text = dto.Cysxdw;//拟用输血量-成份
                this.cbYywg.Text = dto.Yywg00;
                if (!string.IsNullOrEmpty(dto.Fxrq00))
                {
                    // The stored date is yyyyMMdd and the time is held separately. For example,
                    // "20240105" with "08:30:00" becomes "2024-01-05 08:30:00". A date shorter
                    // than eight characters throws and ends in the catch below.
                    dttFxsj.Value = Convert.ToDateTime(dto.Fxrq00.Substring(0, 4) + "-" + dto.Fxrq00.Substring(4, 2) + "-" + dto.Fxrq00.Substring(6, 2) + " " + dto.Fxsj00);
                }
                // The start-of-use and reaction dates below, and the form date further on, use the
                // same split format. Each picker is only set when its date is non-empty, so
                // otherwise it keeps its current value.
                if (!string.IsNullOrEmpty(dto.Kssyrq))
                {
                    dttKssysj.Value = Convert.ToDateTime(dto.Kssyrq.Substring(0, 4) + "-" + dto.Kssyrq.Substring(4, 2) + "-" + dto.Kssyrq.Substring(6, 2) + " " + dto.Kssysj);
                }
                if (!string.IsNullOrEmpty(dto.Ksfyrq))
                {
                    dttKsfysj.Value = Convert.ToDateTime(dto.Ksfyrq.Substring(0, 4) + "-" + dto.Ksfyrq.Substring(4, 2) + "-" + dto.Ksfyrq.Substring(6, 2) + " " + dto.Ksfysj);
                }
                this.cbXdh.Text = dto.Xdh000;
                this.cbXdabo.Text = dto.Xdabo0;
                this.cbXdrh.Text = dto.Xdrh00;
                this.txtBrfylczz.Text = dto.Fylczz;
                this.txtLccqcs.Text = dto.Lccqcs;
                this.txtBqhjqk.Text = dto.Bqhjqk;
                this.txtYcxcj.Text = dto.Ycxcj0;
                this.txtYcxph.Text = dto.Ycxph0;
                this.txtXjyy.Text = dto.Xjyy00;
                this.txtXjsyq.Text = dto.Xjsyq0;
                this.txtXjlzz.Text = dto.Xjlzz0;
                this.txtXjx.Text = dto.Xjx000;
                this.txtRysy.Text = dto.Rysy00;
                this.txtTbr.Text = dto.Tbrxm0;
                if (!string.IsNullOrEmpty(dto.Tbrq00))
                {
                    dttTbrq.Value = Convert.ToDateTime(dto.Tbrq00.Substring(0, 4) + "-" + dto.Tbrq00.Substring(4, 2) + "-" + dto.Tbrq00.Substring(6, 2) + " " + dto.Tbsj00);
                }
                // These run after the plain assignments above so they can override them. Only null
                // becomes "/", and an empty string is kept as it is.
                if (dto.Hys000 == null)
                {
                    cbRsys.Text = "/";
                }
                if (dto.Scs000 == null)
                {
                    cbRscs.Text = "/";
                }
                // Placed after the null checks so that it wins for this sex value. There is no
                // else branch here, so the two controls keep whatever enabled state they already
                // had.
                if (txtXb.Text == "男")
                {
                    this.cbRscs.Text = "/";
                    this.cbRsys.Text = "/";
                    this.cbRscs.Enabled = false;
                    this.cbRsys.Enabled = false;
                }
                // Puts the buttons in the same state that Save leaves after a successful write.
                SetBtnState("Save");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 打开输血不良反应申请，填写输血病人信息
        /// </summary>
        private void SetSxbrxx(Xk_brxx00ExtDTO dto)
        {
            // Name and sex come from the patient record passed in, while the registration number
            // below comes from the _patient field.
            this.txtXxzxm.Text = dto.Xm0000;
            this.txtXb.Text = dto.Xb0000;
            // Age is only computed for an eight-character birth date. Otherwise txtNl keeps its
            // previous text.
            if (dto.Csrq00 != null && dto.Csrq00.Length == 8)
            {
                DateTime birthday = Convert.ToDateTime(dto.Csrq00.Substring(0, 4) + "-" + dto.Csrq00.Substring(4, 2) + "-" + dto.Csrq00.Substring(6, 2));
                this.txtNl.Text = AgeInCompletedYears(birthday);
            }
            // The department is the logged-in user's department, not one taken from the patient
            // record.
            this.cbKs.Text = CommonUIUtil.GetCurUserContext().getLoginBmmc00();
            this.txtGhh.Text = _patient.Ghh000;

            this.cbRsys.Text = Convert.ToString(dto.Chys00);
            this.cbRscs.Text = Convert.ToString(dto.Scs000);

            // This runs after the two fields are filled from the patient record so that it
            // overrides them; for other values they are unlocked.
            if (txtXb.Text == "男")
            {
                this.cbRscs.Text = "/";
                this.cbRsys.Text = "/";
                this.cbRscs.Enabled = false;
                this.cbRsys.Enabled = false;
            }
            else
            {
                this.cbRscs.Enabled = true;
                this.cbRsys.Enabled = true;
            }

            cbAbo.Text = dto.Zdxx00;//ABO血型
            cbRh.Text = dto.Rhxx00;//RH血型
            // The form filler defaults to the current user's name.
            this.txtTbr.Text = CommonUIUtil.GetCurUserContext().getBm_ygbm00_zwxm00();//填表人姓名
        }

        /// <summary>
        /// The age today in completed years. For example, born 19901231 and opened on 2024-01-01
        /// gives 33.
        /// </summary>
        private static string AgeInCompletedYears(DateTime birthday)
        {
            int age = DateTime.Now.Year - birthday.Year;
            // This takes one year off when this year's birthday is still ahead. For example,
            // someone born 2000-06-15 who opens the form on 2024-06-14 gives 24, then 2000-06-15
            // plus 24 years is 2024-06-15, which is later than today, so the result is 23. For a
            // 29 February birthday, AddYears lands on 28 February in non-leap years.
            if (DateTime.Now.Date < birthday.AddYears(age)) age--;
            return age.ToString();
        }

        /// <summary>
        /// 添加申请单
        /// </summary>
        /// <returns></returns>
        private Xk_sxblfyExtDTO GetInsertSxsq()
        {
            // Unlike the update path, this also copies Brid00 and Ghid00 from _patient. Id0000 is
            // left for Save to fill. On an exception the message is shown and the partly filled
            // object is still returned.
            Xk_sxblfyExtDTO dto = new Xk_sxblfyExtDTO();
            try
            {
                dto.Sqdh00 = applyNo;
                dto.Brid00 = _patient.Brid00;
                dto.Brxm00 = this.txtXxzxm.Text;
                dto.Ghid00 = _patient.Ghid00;
                dto.Ghh000 = this.txtGhh.Text;
                dto.Brxb00 = this.txtXb.Text;
                dto.Brnl00 = this.txtNl.Text;

                dto.Ks0000 = this.cbKs.Text;
                dto.Sxs000 = this.cbJwsxs.Text;
                dto.Hys000 = this.cbRsys.Text;
                dto.Scs000 = this.cbRscs.Text;
                dto.Aboxx0 = this.cbAbo.Text;
                dto.Rhxx00 = this.cbRh.Text;

                dto.Lczd00 = this.selICD900.Text;

                dto.Sxcf00 = this.cbYdsxcf.Text;//用输血成分
                dto.Sxsl00 = this.cbYdsxl.Text;//预定输血量
                dto.Sxdw00 = this.cbYdsxdw.Text;//预定输血量（单位）
                dto.Cysxsl = this.cbCysxl.Text;//输血量用血成分
                dto.Cysxdw = this.cbCysxdw.Text;//输血量用血成分（单位）
                dto.Yywg00 = this.cbYywg.Text;

                dto.Xdh000 = this.cbXdh.Text;
                dto.Xdabo0 = this.cbXdabo.Text;
                dto.Xdrh00 = this.cbXdrh.Text;
                dto.Fylczz = this.txtBrfylczz.Text;
                dto.Lccqcs = this.txtLccqcs.Text;

                dto.Bqhjqk = this.txtBqhjqk.Text;
                dto.Ycxcj0 = this.txtYcxcj.Text;
                dto.Ycxph0 = this.txtYcxph.Text;
                dto.Xjyy00 = this.txtXjyy.Text;
                dto.Xjsyq0 = this.txtXjsyq.Text;
                dto.Xjlzz0 = this.txtXjlzz.Text;
                dto.Xjx000 = this.txtXjx.Text;
                dto.Rysy00 = this.txtRysy.Text;
                dto.Tbrxm0 = this.txtTbr.Text;

                // Each picker is split into a yyyyMMdd date and a 24-hour HH:mm:ss time, which is
                // the shape SetSxsq parses back. For example, 2024-01-05 08:30 becomes "20240105"
                // and "08:30:00".
                dto.Fxrq00 = this.dttFxsj.Value.ToString("yyyyMMdd");
                dto.Fxsj00 = this.dttFxsj.Value.ToString("HH:mm:ss");
                dto.Kssyrq = this.dttKssysj.Value.ToString("yyyyMMdd");
                dto.Kssysj = this.dttKssysj.Value.ToString("HH:mm:ss");
                dto.Ksfyrq = this.dttKsfysj.Value.ToString("yyyyMMdd");
                dto.Ksfysj = this.dttKsfysj.Value.ToString("HH:mm:ss");
                dto.Tbrq00 = this.dttTbrq.Value.ToString("yyyyMMdd");
                dto.Tbsj00 = this.dttTbrq.Value.ToString("HH:mm:ss");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return dto;
        }

        /// <summary>
        /// 修改申请单
        /// </summary>
        /// <returns></returns>
        private Xk_sxblfyExtDTO GetUpdateSxsq()
        {
            // Carries the existing key from _recordId and leaves out Brid00 and Ghid00. The
            // remaining fields are copied exactly as in GetInsertSxsq, so a control added to one
            // method needs adding to the other.
            Xk_sxblfyExtDTO dto = new Xk_sxblfyExtDTO();
            try
            {
                dto.Id0000 = _recordId;
                dto.Sqdh00 = applyNo;
                dto.Brxm00 = this.txtXxzxm.Text;
                dto.Ghh000 = this.txtGhh.Text;
                dto.Brxb00 = this.txtXb.Text;
                dto.Brnl00 = this.txtNl.Text;

                dto.Ks0000 = this.cbKs.Text;
                dto.Sxs000 = this.cbJwsxs.Text;
                dto.Hys000 = this.cbRsys.Text;
                dto.Scs000 = this.cbRscs.Text;
                dto.Aboxx0 = this.cbAbo.Text;
                dto.Rhxx00 = this.cbRh.Text;

                dto.Lczd00 = this.selICD900.Text;

                dto.Sxcf00 = this.cbYdsxcf.Text;//用输血成分
                dto.Sxsl00 = this.cbYdsxl.Text;//预定输血量
                dto.Sxdw00 = this.cbYdsxdw.Text;//预定输血量（单位）
                dto.Cysxsl = this.cbCysxl.Text;//输血量用血成分
                dto.Cysxdw = this.cbCysxdw.Text;//输血量用血成分（单位）
                dto.Yywg00 = this.cbYywg.Text;

                dto.Xdh000 = this.cbXdh.Text;
                dto.Xdabo0 = this.cbXdabo.Text;
                dto.Xdrh00 = this.cbXdrh.Text;
                dto.Fylczz = this.txtBrfylczz.Text;
                dto.Lccqcs = this.txtLccqcs.Text;

                dto.Bqhjqk = this.txtBqhjqk.Text;
                dto.Ycxcj0 = this.txtYcxcj.Text;
                dto.Ycxph0 = this.txtYcxph.Text;
                dto.Xjyy00 = this.txtXjyy.Text;
                dto.Xjsyq0 = this.txtXjsyq.Text;
                dto.Xjlzz0 = this.txtXjlzz.Text;
                dto.Xjx000 = this.txtXjx.Text;
                dto.Rysy00 = this.txtRysy.Text;
                dto.Tbrxm0 = this.txtTbr.Text;

                dto.Fxrq00 = this.dttFxsj.Value.ToString("yyyyMMdd");
                dto.Fxsj00 = this.dttFxsj.Value.ToString("HH:mm:ss");
                dto.Kssyrq = this.dttKssysj.Value.ToString("yyyyMMdd");
                dto.Kssysj = this.dttKssysj.Value.ToString("HH:mm:ss");
                dto.Ksfyrq = this.dttKsfysj.Value.ToString("yyyyMMdd");
                dto.Ksfysj = this.dttKsfysj.Value.ToString("HH:mm:ss");
                dto.Tbrq00 = this.dttTbrq.Value.ToString("yyyyMMdd");
                dto.Tbsj00 = this.dttTbrq.Value.ToString("HH:mm:ss");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return dto;
        }

        /// <summary>
        /// 查看输血病人是否填写
        /// </summary>
        /// <returns></returns>
        private bool ExistSxBrxx(long? brid00)
        {
            // The result is true only when the query returns a non-null, non-empty list. An
            // exception shows a message and returns false, the same as "not found".
            bool isTrue = false;

            try
            {
                Xk_brxx00ExtDTO condition = new Xk_brxx00ExtDTO();
                condition.Brid00 = brid00;

                ArrayList al = _handler.getBloodPatientList(condition);
                if (al != null && al.Count > 0)
                {
                    isTrue = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return isTrue;
        }

        /// <summary>
        /// Save reports its own failures, so only success is announced here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.Save())
            {
                MessageBox.Show("保存成功");
            }
        }

        private bool Save()
        {
            bool isTrue;

            try
            {
                // A false result from validation stops before anything is written.
                isTrue = checkData();//检查数据
                if (!isTrue)
                {
                    return false;
                }

                Xk_sxblfyExtDTO dto = new Xk_sxblfyExtDTO();
                if (!_recordId.HasValue)//新增
                {
                    dto = GetInsertSxsq();
                    // A new id is drawn from the sequence only for a new record. _recordId is set
                    // after the write succeeds, so later saves take the update path.
                    dto.Id0000 = Convert.ToInt64((CommonHandler.getSeqValue("SQ_XK_SXBLFY_ID0000")));
                    // Opflag "1" goes with this new-record path, "2" with updates below, and "3"
                    // with the delete handler.
                    dto.Opflag = "1";
                }
                else
                {
                    dto = GetUpdateSxsq();
                    dto.Opflag = "2";
                }
                // If this call throws, _recordId is not assigned, so the next save takes the
                // insert path again and draws another sequence value.
                _handler.SxblfyOperate(dto);
                _recordId = dto.Id0000;

                // Reloads the saved record by id, resets the buttons, and refreshes the grid with
                // the current date range.
                this.Bind(_recordId);
                SetBtnState("Save");
                this.butDateQuery_Click(null, null);

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deleting needs a saved record, since only its id is sent.
            if (_recordId != null)
            {
                if (DialogResult.OK == MessageBox.Show("是否删除整张申请单?", "注意", MessageBoxButtons.OKCancel))
                {
                    Xk_sxblfyExtDTO condition = new Xk_sxblfyExtDTO();
                    condition.Id0000 = _recordId;
                    condition.Opflag = "3";

                    this._handler.SxblfyOperate(condition);

                    MessageBox.Show("删除成功");
                    // After the delete, the list is refreshed and the add handler is called so the
                    // form no longer shows the removed record.
                    this.butDateQuery_Click(null, null);
                    btnAdd_Click(null, null);
                }

            }
            else
            {
                MessageBox.Show("该申请单还未保存，无法删除");
            }
        }

        private void butDateQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is filtered by _brid00 and by the two pickers' dates as yyyyMMdd
                // strings, with the time of day dropped. Save and the delete handler also call
                // this with null arguments to refresh the grid.
                Xk_sxblfyExtDTO condition = new Xk_sxblfyExtDTO();
                condition.Brid00 = _brid00;
                condition.Tbrq01 = this.startDate.Value.ToString("yyyyMMdd");
                condition.Tbrq02 = this.endDate.Value.ToString("yyyyMMdd");

                dg_BloodView.DataSource = _handler.GetSxblfyList(condition);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, ex.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

    }
}
