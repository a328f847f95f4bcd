/*
 * Integer calculator driven by UI buttons. Typed digits build input_number, which is parsed into
 * num0 until an operator is chosen and into num1 afterwards. Pressing = or another operator folds
 * the pair back into num0.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One pending operator with two long operands, so a product of two 9-digit numbers fits.
/// input_number holds the digits being typed. ÷ truncates: 7 ÷ 2 = 3.
/// </summary>
public class InputCalculatorMaster : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public GameObject Calculator_Obj;
	public Text Result_Text;

	private string input_number = string.Empty;
	private long num0;
	private long num1;
	private bool num1_flag;
	private string set_symbol = string.Empty;

	void Start () {
		Result_Text.text = "0";
	}

	public void CalculatorOpen_Button (){
		Calculator_Obj.SetActive(true);
		_AudioMasterSystem.SystemSE();
	}

	public void CalculatorClose_Button (){
		Calculator_Obj.SetActive(false);
		_AudioMasterSystem.SystemSE();
	}

	public void NumberSelectPush_Button (string number_str){
		// A leading zero is dropped, so pressing 0 before any other digit does nothing.
		if (input_number == string.Empty && number_str == "0"){
			return;
		}

		if (set_symbol == string.Empty) {
			// Length > 8 stops input at nine digits.
			if(input_number.Length > 8){ // 8文字制限
				return;
			}
			input_number = input_number + number_str;
			Result_Text.text = input_number;
			num0 = long.Parse(input_number);
		} else if (set_symbol != string.Empty){
			// num1 still being 0 means the second operand hasn't started, so the first operand's
			// digits are discarded. For example, 12, +, 3 leaves input_number as "3" and num1 as
			// 3.
			if(num1 == 0){
				input_number = string.Empty;
			}

			if(input_number == string.Empty && number_str == "0"){
				Result_Text.text = set_symbol + " 0";
				num1 = 0;
			} else {
				if(input_number.Length > 8){ // 8文字制限
					return;
				}

				input_number = input_number + number_str;
				Result_Text.text = input_number;
				num1 = long.Parse(input_number);
			}
		}
	}

	public void NumberSet_Button (string select){
		if (select == "="){
			if(set_symbol == string.Empty){
				return;
			}
			// A zero divisor gives no result: = waits until a divisor is typed.
			if(set_symbol == "÷" && num1 == 0){
				return;
			}
			switch (set_symbol){
			case "+": input_number = (num0+num1).ToString();break;
			case "-": input_number = (num0-num1).ToString();break;
			case "×": input_number = (num0*num1).ToString();break;
			case "÷": input_number = (num0/num1).ToString();break;
			}

			Result_Text.text = input_number;
			set_symbol = string.Empty;
			// The result becomes num0 so that another operator continues from it. A "0" result is
			// cleared so the leading-zero rule applies again.
			num0 = long.Parse(input_number);
			num1 = 0;

			if(input_number == "0"){
				input_number = string.Empty;
			}
		} else {
			// A pending operation with a nonzero second operand is evaluated first: 5 + 3 followed
			// by × gives num0 = 8 and shows "× 8".
			if(num1 != 0){
				switch (set_symbol){
				case "+": input_number = (num0+num1).ToString();break;
				case "-": input_number = (num0-num1).ToString();break;
				case "×": input_number = (num0*num1).ToString();break;
				case "÷": input_number = (num0/num1).ToString();break;
				}
				Result_Text.text = input_number;
				set_symbol = string.Empty;
				num0 = long.Parse(input_number);
				num1 = 0;
			}

			Result_Text.text = select + " " + input_number;
			set_symbol = select;

			if (input_number == string.Empty){
				Result_Text.text = select + " 0";
			}
		}
	}

	public void AllClear_Button (){
		input_number = string.Empty;
		num0 = 0;
		num1 = 0;
		Result_Text.text = "0";
		set_symbol = string.Empty;
	}
}
