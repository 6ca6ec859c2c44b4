// abcd1234.js - form script for Sample Form ABCD1234
// Page 1 holds the filer's details, income and checkboxes; page 3 the employer's details.

// Checkboxes that are checked and cleared together.
function getCheckBoxList() {
    return [['box1_9', 'box3_6']];
}

// Boxes that the calculations below leave for the user to fill.
var calc_controlled = ['box1_6', 'box3_5'];

// Global Variables
var formInstanceId = SFForms.getFormInstanceId();
var filer = individual.primary;
var employer = entity.employer;

// Copy the filer's and the employer's details onto the form.
SFForms.StorageManager.setValue(formInstanceId, 'box1_1', filer.firstName + ' ' + filer.lastName);
SFForms.StorageManager.setValue(formInstanceId, 'box1_2', filer.street);
SFForms.StorageManager.setValue(formInstanceId, 'box3_1', employer.name);

// End Dataflow

// Form Calcs
// Adds two amounts, treating a blank box as zero, and rounds the sum to cents.
function addAmounts(a, b) {
    var sum = (Number(a) || 0) + (Number(b) || 0);
    return Math.round(sum * 100) / 100;
}

// Total income also counts last year's carryover, box1_99, which is not on the form yet.
function totalIncome(wages, interest, carryover) {
    return addAmounts(addAmounts(wages, interest), carryover);
}

box1_7 = totalIncome(box1_5, box1_6, box1_99);
box3_4 = addAmounts(box3_2, box3_3);

// 1D Barcodes
// Code 39 allows digits, capital letters, space and - . $ / + %; other characters are dropped.
function code39Text(value) {
    var text = String(value).toUpperCase().replace(/[^0-9A-Z \-.$\/+%]/g, '');
    return '*' + text + '*';
}

box1_11 = code39Text(box1_4);
