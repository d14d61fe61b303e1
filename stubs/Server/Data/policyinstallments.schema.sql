-- The installments a policy term is billed in (made here unless the policies' script made them), which the accounting's open installments read.
CREATE TABLE IF NOT EXISTS PolicyTermInstallment (UID TEXT PRIMARY KEY, PolicyTermUID TEXT NOT NULL, EffectiveDate TEXT NOT NULL, BillingDate TEXT NOT NULL, DueDate TEXT NOT NULL,
  IsDownPayment INTEGER NOT NULL DEFAULT 0, Amount NUMERIC NOT NULL DEFAULT 0);
