using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace SoftProtectPro.AddPossibilities
{
    /// <summary>
    /// Форма для установки ограничений на срок использования
    /// </summary>
    public partial class TimeUsing : Form
    {
        //Признак нажатия кнопки "Установить ограничение".
        public bool btnSetPressed = false;

        /// <summary>
        /// Конструктор
        /// </summary>
        public TimeUsing()
        {
            InitializeComponent();
            setPnlPin(true, true);
            radBtnRestrictPeriod.Checked = true;
            setPnlActiveTimeUsage(false, true);
            setPnlUsageTimes(false, true);
            btnSetPressed = false;
        }

        /// <summary>
        /// Событие для кнопки "Установить ограничение".
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if(pnlPeriodUsage.Enabled == true)
            {
                if (validateDateTimePicker() == false) { return; }
            }
            else if(pnlActiveTimeUsage.Enabled == true)
            {
                if (validateMinutesCount() == false) { return; }
            }
            else if(pnlUsageTimes.Enabled == true)
            {
                if (validateUsageTimesCount() == false) { return; }
            }
            
            if (txtBoxPin.Text == "Enter restriction password" || txtBoxConfirmPin.Text == "Confirm password")
            {
                MessageBox.Show("Fields \"Enter restriction password\" and \"Confirm password\" must be filled.");
            }
            else if (txtBoxPin.Text != txtBoxConfirmPin.Text)
            {
                MessageBox.Show("Fields \"Restriction password\" and \"Confirm password\" doesn't match");
                txtBoxPin.PasswordChar = '\0';
                txtBoxPin.Text = "Enter restriction password";
                txtBoxConfirmPin.PasswordChar = '\0';
                txtBoxConfirmPin.Text = "Confirm password";
            }
            else if (!Regex.IsMatch(txtBoxConfirmPin.Text, "^[a-zA-Z0-9]+$") || txtBoxConfirmPin.Text.Length != 4)
            {
                MessageBox.Show("Restriction password must contain letters or numbers and have only 4 characters");
                txtBoxPin.PasswordChar = '\0';
                txtBoxPin.Text = "Enter restriction password";
                txtBoxConfirmPin.PasswordChar = '\0';
                txtBoxConfirmPin.Text = "Confirm password";
            }
            else
            {
                btnSetPressed = true;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// При выделении чекбокса "Ограничение периода использования"
        /// </summary>
        private void radBtnRestrictPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnRestrictPeriod.Checked == true)
            {
                setPnlPeriodUsage(true, true);
                setPnlActiveTimeUsage(false, true);
                setPnlUsageTimes(false, true);
            }
            else //Если чекбокс не выделен, то...
            {
                
                dtPickerPeriodUsage.Value = DateTime.Now;
                setPnlPeriodUsage(false, true);
            }
        }

        /// <summary>
        /// При выделении чекбокса "Ограничение активного времени использования".
        /// </summary>
        private void radBtnRestrictActiveTime_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnRestrictActiveTime.Checked == true)
            {
                setPnlActiveTimeUsage(true, true);
                setPnlPeriodUsage(false, true);
                setPnlUsageTimes(false, true);
            }
            else
            {
                txtBoxMinutes.Text = String.Empty;
                setPnlActiveTimeUsage(false, true);
            }
        }

        /// <summary>
        /// При выделении чекбокса "Ограничить количество использований".
        /// </summary>
        private void radBtnRestrictUsageTimes_CheckedChanged(object sender, EventArgs e)
        {
            if (radBtnRestrictUsageTimes.Checked == true)
            {
                setPnlUsageTimes(true, true);
                setPnlActiveTimeUsage(false, true);
                setPnlPeriodUsage(false, true);
            }
            else
            {
                txtBoxUsageTimes.Text = String.Empty;
                setPnlUsageTimes(false, true);
            }
        }

        /// <summary>
        /// Метод проверки установленного срока действия (не больше 30 дней).
        /// </summary>
        /// <returns>При возврате TRUE, дата соответствует требованиям. При возврате FALSE - нет.</returns>
        private Boolean validateDateTimePicker()
        {
            if (dtPickerPeriodUsage.Value.CompareTo(DateTime.Now) <= 0)
            {
                MessageBox.Show("Exploitation date can't be less than or equal to current date.\nPlease set period of file usage (from 1 day to 30 days)");
                dtPickerPeriodUsage.Value = DateTime.Now;
                return false;
            }
            else if (dtPickerPeriodUsage.Value.CompareTo(DateTime.Now.AddDays(30)) > 0)
            {
                MessageBox.Show("You can't set restriction on more than 30 days.\nPlease set period of file usage (from 1 day to 30 days)");
                dtPickerPeriodUsage.Value = DateTime.Now;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Метод проверки введенного количества минут активного использования файла.
        /// </summary>
        /// <returns>При возврате TRUE, количество минут соответствует требованиям. При возврате FALSE - нет.</returns>
        private Boolean validateMinutesCount()
        {
            if (txtBoxMinutes.Text.Length == 0)
            {
                MessageBox.Show("You can't set restriction on an indefinite term.\nPlease set active time of file usage (from 1 min to 60 min)");
                txtBoxMinutes.Text = String.Empty;
                return false;
            }
            try
            {
                if (Convert.ToInt16(txtBoxMinutes.Text) <= 0)
                {
                    MessageBox.Show("You can't set restriction on an negative or indefinite term.\nPlease set active time of file usage (from 1 min to 60 min)");
                    txtBoxMinutes.Text = String.Empty;
                    return false;
                }

                if (Convert.ToInt16(txtBoxMinutes.Text) > 60)
                {
                    MessageBox.Show("You can't set restriction on more than 60 minutes.\nPlease set active time of file usage (from 1 min to 60 min)");
                    txtBoxMinutes.Text = String.Empty;
                    return false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("You can't set restriction on an indefinite term.\nPlease set active time of file usage (from 1 min to 60 min)");
                txtBoxMinutes.Text = String.Empty;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Метод проверки введенного количества использований файла.
        /// </summary>
        /// <returns>При возврате TRUE, количество использований соответствует требованиям. При возврате FALSE - нет.</returns>
        private Boolean validateUsageTimesCount()
        {
            if (txtBoxUsageTimes.Text.Length == 0)
            {
                MessageBox.Show("You can't set restriction on an indefinite value.\nPlease set usage times (from 1 times to 10 times)");
                txtBoxUsageTimes.Text = String.Empty;
                return false;
            }
            try
            {
                if (Convert.ToInt16(txtBoxUsageTimes.Text) <= 0)
                {
                    MessageBox.Show("You can't set restriction on an negative or indefinite value.\nPlease set usage times (from 1 times to 10 times)");
                    txtBoxUsageTimes.Text = String.Empty;
                    return false;
                }

                if (Convert.ToInt16(txtBoxUsageTimes.Text) > 10)
                {
                    MessageBox.Show("You can't set restriction on more than 10 times.\nPlease set usage times (from 1 times to 10 times)");
                    txtBoxUsageTimes.Text = String.Empty;
                    return false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("You can't set restriction on an indefinite value.\nPlease set usage times (from 1 times to 10 times)");
                txtBoxUsageTimes.Text = String.Empty;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Метод установки признаков активности и видимости панели периода использования.
        /// </summary>
        /// <param name="enabled">Флаг активности панели.</param>
        /// <param name="visible">Флаг видимости панели.</param>
        private void setPnlPeriodUsage(Boolean enabled, Boolean visible)
        {
            pnlPeriodUsage.Enabled = enabled;
            pnlPeriodUsage.Visible = visible;
        }

        /// <summary>
        /// Метод установки признаков активности и видимости панели активного времени использования.
        /// </summary>
        /// <param name="enabled">Флаг активности панели.</param>
        /// <param name="visible">Флаг видимости панели.</param>
        private void setPnlActiveTimeUsage(Boolean enabled, Boolean visible)
        {
            pnlActiveTimeUsage.Enabled = enabled;
            pnlActiveTimeUsage.Visible = visible;
        }

        /// <summary>
        /// Метод установки признаков активности и видимости панели количества использований.
        /// </summary>
        /// <param name="enabled">Флаг активности панели.</param>
        /// <param name="visible">Флаг видимости панели.</param>
        private void setPnlUsageTimes(Boolean enabled, Boolean visible)
        {
            pnlUsageTimes.Enabled = enabled;
            pnlUsageTimes.Visible = visible;
        }

        /// <summary>
        /// Метод установки параметров ввода пароля и признака видимости пароля.
        /// </summary>
        /// <param name="enabled">Флаг активности пароля.</param>
        /// <param name="visible">Флаг видимости пароля.</param>
        private void setPnlPin(Boolean enabled, Boolean visible)
        {
            pnlPin.Enabled = enabled;
            pnlPin.Visible = visible;
        }

        /// <summary>
        /// Событие для текстового поля "txtBoxPin"
        /// </summary>
        private void txtBoxPin_EnabledChanged(object sender, EventArgs e)
        {
            if (txtBoxPin.Enabled == true) //Если панель в активном состоянии - то...
            {
                txtBoxPin.PasswordChar = '\0'; //Пароль в открытом состоянии
                txtBoxPin.Text = "Enter restriction password"; //...заполняем по умолчанию
            }
            else
            {
                txtBoxPin.Text = String.Empty; //...иначе, делаем поле пустым
            }
        }

        /// <summary>
        /// Событие для текстового поля "txtBoxConfirmPin"
        /// </summary>
        private void txtBoxConfirmPin_EnabledChanged(object sender, EventArgs e)
        {
            if (txtBoxConfirmPin.Enabled == true) //Если панель в активном состоянии - то...
            {
                txtBoxConfirmPin.PasswordChar = '\0'; //Пароль в открытом состоянии
                txtBoxConfirmPin.Text = "Confirm password"; //...заполняем по умолчанию
            }
            else
            {
                txtBoxConfirmPin.Text = String.Empty; //...иначе, делаем поле пустым
            }
        }

        /// <summary>
        /// При потере фокуса у поля "txboxPin"
        /// </summary>
        private void txtBoxPin_Leave(object sender, System.EventArgs e)
        {
            if (txtBoxPin.Text == String.Empty)
            {
                txtBoxPin.PasswordChar = '\0';
                txtBoxPin.Text = "Enter restriction password";
            }
        }

        /// <summary>
        /// При потере фокуса у поля "txtBoxConfirmPin"
        /// </summary>
        private void txtBoxConfirmPin_Leave(object sender, System.EventArgs e)
        {
            if (txtBoxConfirmPin.Text == String.Empty)
            {
                txtBoxConfirmPin.PasswordChar = '\0';
                txtBoxConfirmPin.Text = "Confirm password";
            }
        }

        /// <summary>
        /// При получении фокуса полем "txtBoxPin"
        /// </summary>
        private void txtBoxPin_Enter(object sender, System.EventArgs e)
        {
            if (txtBoxPin.Text == "Enter restriction password")
            {
                txtBoxPin.Text = String.Empty;
                txtBoxPin.PasswordChar = '*';
            }
        }

        /// <summary>
        /// При получении фокуса полем "txtBoxConfirmPin"
        /// </summary>
        private void txtBoxConfirmPin_Enter(object sender, System.EventArgs e)
        {
            if (txtBoxConfirmPin.Text == "Confirm password")
            {
                txtBoxConfirmPin.Text = String.Empty;
                txtBoxConfirmPin.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Свойство возвращает пароль ограничения
        /// </summary>
        public String Pin
        {
            get
            {
                if (pnlPin.Enabled == false)
                {
                    return String.Empty;
                }
                else
                {
                    return txtBoxPin.Text;
                }
            }
        }

        /// <summary>
        /// Свойство возвращает количество минут
        /// </summary>
        private Int32 MinutesCount
        {
            get
            {
                if (pnlActiveTimeUsage.Enabled == false)
                {
                    return 0;
                }

                try
                {
                    return Convert.ToInt16(txtBoxMinutes.Text);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Свойство возвращает количество использований
        /// </summary>
        public Int32 TimesCount
        {
            get
            {
                if(pnlUsageTimes.Enabled == false)
                {
                    return 0;
                }

                try
                {
                    return Convert.ToInt16(txtBoxUsageTimes.Text);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Свойство возвращает период ограничения
        /// </summary>
        private DateTime DateTime
        {
            get
            {
                if (pnlPeriodUsage.Enabled == false)
                {
                    return DateTime.MinValue;
                }

                if (dtPickerPeriodUsage.Value.Date == DateTime.Now.Date)
                {
                    return DateTime.MinValue;
                }

                return dtPickerPeriodUsage.Value;
            }
        }

       /// <summary>
        /// Свойство возвращает установленную дату окончания пользование файлом
        /// </summary>
        public DateTime EndDateOfUsing
        {
            get
            {
                if((DateTime == DateTime.MinValue) && (MinutesCount != 0)) //Если период не задан, но задано количество минут, то..
                {
                    return DateTime.Now.AddMinutes(MinutesCount); //Вернем текущее время + заданное в форме количество минут.
                }

                return DateTime;
            }
        }
    }
}
